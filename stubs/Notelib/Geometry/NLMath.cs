// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;

namespace Brimeto.Notelib
{
    /// <summary>
    /// Plane geometry helpers. Angles are radians, counter-clockwise from +x toward +y;
    /// x is easting, y is northing (or offset/elevation in a cross section).
    /// </summary>
    public static class NLMath
    {
        public const double PI = Math.PI;
        private const double TWO_PI = 2.0 * Math.PI;

        /// <summary>Distances closer than this are the same.</summary>
        private const double DISTANCE_TOLERANCE = 1e-6;
        /// <summary>Stations closer than this are the same.</summary>
        private const double STATION_TOLERANCE = 1e-4;
        /// <summary>Angles closer than this are the same.</summary>
        private const double ANGLE_TOLERANCE = 1e-9;

        /// <summary>The side of a directed line a point lies on.</summary>
        public enum SideType
        {
            Left,
            Right,
            OnLine,
            ST_LEFT = Left
        }

        /// <summary>
        /// How a search circle meets a line segment. 0 is a miss; 1 to 4 are hits.
        /// </summary>
        public enum ISCIRCLEONLINE
        {
            /// <summary>The circle does not reach the segment.</summary>
            CIRCLE_OFF_LINE = 0,
            /// <summary>The circle touches the segment between its ends.</summary>
            CIRCLE_ON_LINE = 1,
            /// <summary>The circle holds the start point only.</summary>
            CIRCLE_ON_START = 2,
            /// <summary>The circle holds the end point only.</summary>
            CIRCLE_ON_END = 3,
            /// <summary>The circle holds both end points.</summary>
            CIRCLE_HOLDS_LINE = 4,
            /// <summary>The circle reaches the infinite line only beyond the segment ends.</summary>
            CIRCLE_ON_EXTENSION = 5
        }

        #region Angles

        /// <summary>The angle brought into [0, 2π).</summary>
        public static double Mod2PI(double angle)
        {
            if (double.IsNaN(angle) || double.IsInfinity(angle))
                return angle;
            double a = angle % TWO_PI;
            if (a < 0.0)
                a += TWO_PI;
            if (a >= TWO_PI)
                a -= TWO_PI;
            return a;
        }

        /// <summary>atan2(y, x) that gives 0 at (0, 0).</summary>
        public static double RobustAtan2(double y, double x)
        {
            if (x == 0.0 && y == 0.0)
                return 0.0;
            return Math.Atan2(y, x);
        }

        /// <summary>The signed smallest rotation from a1 to a2, in (-π, π].</summary>
        private static double AngleDifference(double a1, double a2)
        {
            double d = Mod2PI(a2 - a1);
            if (d > PI)
                d -= TWO_PI;
            return d;
        }

        /// <summary>True when the two angles point the same way (modulo 2π).</summary>
        public static bool IsSameAngle(double a1, double a2)
        {
            return Math.Abs(AngleDifference(a1, a2)) <= ANGLE_TOLERANCE;
        }

        /// <summary>
        /// The azimuth halfway between the two azimuths, across the smaller angle between them.
        /// </summary>
        public static double BisectingAzimuth(double az1, double az2)
        {
            return Mod2PI(az1 + AngleDifference(az1, az2) / 2.0);
        }

        /// <summary>
        /// True when going from direction az1 to direction az2 turns by more than a right angle,
        /// i.e. the corner between the two legs is acute.
        /// </summary>
        public static bool IsSharpCornerAngle(double az1, double az2)
        {
            return Math.Abs(AngleDifference(az1, az2)) > PI / 2.0 + ANGLE_TOLERANCE;
        }

        /// <summary>
        /// The angle at the vertex between the legs to a and to b, in [0, π]. False when a leg
        /// has no length.
        /// </summary>
        public static bool IncludedAngle(NLLocation a, NLLocation vertex, NLLocation b, out double angle)
        {
            angle = 0.0;
            double ax = a.x - vertex.x, ay = a.y - vertex.y;
            double bx = b.x - vertex.x, by = b.y - vertex.y;
            double la = Math.Sqrt(ax * ax + ay * ay);
            double lb = Math.Sqrt(bx * bx + by * by);
            if (IsZeroDistance(la) || IsZeroDistance(lb))
                return false;
            angle = Math.Abs(Math.Atan2(ax * by - ay * bx, ax * bx + ay * by));
            return true;
        }

        #endregion

        #region Distances and values

        public static bool IsZeroDistance(double d)
        {
            return Math.Abs(d) <= DISTANCE_TOLERANCE;
        }

        public static bool IsSameDistance(double a, double b)
        {
            return IsZeroDistance(a - b);
        }

        public static bool IsZeroStationDistance(double d)
        {
            return Math.Abs(d) <= STATION_TOLERANCE;
        }

        public static void Swap(ref double a, ref double b)
        {
            double t = a;
            a = b;
            b = t;
        }

        public static int KeepBetween(int value, int min, int max)
        {
            return value < min ? min : (value > max ? max : value);
        }

        public static int Seconds2Ms(int seconds)
        {
            return checked(seconds * 1000);
        }

        /// <summary>Cut (positive) or fill (negative): actual − design; missing if either is missing.</summary>
        public static double ComputeCutFill(double design, double actual)
        {
            if (NLConstants.IsMissingValue(design) || NLConstants.IsMissingValue(actual))
                return NLConstants.MISSING_VALUE;
            return actual - design;
        }

        public static bool IsCut(double value)
        {
            return !NLConstants.IsMissingValue(value) && value > 0.0;
        }

        public static bool IsFill(double value)
        {
            return !NLConstants.IsMissingValue(value) && value < 0.0;
        }

        #endregion

        #region Points and lines

        /// <summary>(p − vertex) · (q − vertex), in plan.</summary>
        public static double DotProduct(NLLocation p, NLLocation vertex, NLLocation q)
        {
            return (p.x - vertex.x) * (q.x - vertex.x) + (p.y - vertex.y) * (q.y - vertex.y);
        }

        /// <summary>The side of the directed line a → b the point lies on.</summary>
        public static SideType GetSideOfLine(NLLocation p, NLLocation a, NLLocation b)
        {
            double dx = b.x - a.x, dy = b.y - a.y;
            double cross = dx * (p.y - a.y) - dy * (p.x - a.x);
            double len = Math.Sqrt(dx * dx + dy * dy);
            // cross / len is the signed distance of p from the line
            double dist = len > 0.0 ? cross / len : cross;
            if (IsZeroDistance(dist))
                return SideType.OnLine;
            return dist > 0.0 ? SideType.Left : SideType.Right;
        }

        /// <summary>a + t (b − a), z included (missing if either z is missing).</summary>
        public static NLLocation LinearInterpolate(NLLocation a, NLLocation b, double t)
        {
            double z = (a.Is3d() && b.Is3d()) ? a.z + t * (b.z - a.z) : NLConstants.MISSING_VALUE;
            return new NLLocation(a.x + t * (b.x - a.x), a.y + t * (b.y - a.y), z);
        }

        /// <summary>True when the foot of the perpendicular from p lies within [a, b].</summary>
        public static bool ProjectsOnLine(NLLocation p, NLLocation a, NLLocation b)
        {
            double dx = b.x - a.x, dy = b.y - a.y;
            double len2 = dx * dx + dy * dy;
            if (len2 == 0.0)
                return p.IsEqual2d(a);
            double tol = DISTANCE_TOLERANCE * Math.Sqrt(len2);
            double dot = (p.x - a.x) * dx + (p.y - a.y) * dy;
            return dot >= -tol && dot <= len2 + tol;
        }

        /// <summary>
        /// The foot of the perpendicular from p onto the infinite line through linePt with the
        /// given azimuth. z of the foot is that of p.
        /// </summary>
        public static bool PointXLine(NLLocation p, NLLocation linePt, double azimuth, out NLLocation foot)
        {
            foot = null;
            if (p == null || linePt == null || !p.IsValid() || !linePt.IsValid())
                return false;
            double ux = Math.Cos(azimuth), uy = Math.Sin(azimuth);
            double t = (p.x - linePt.x) * ux + (p.y - linePt.y) * uy;
            foot = new NLLocation(linePt.x + t * ux, linePt.y + t * uy, p.z);
            return true;
        }

        /// <summary>
        /// Crossing of the line through p1 with azimuth az1 and the line through p2 with azimuth
        /// az2. False when they are parallel.
        /// </summary>
        public static bool LineXLine(NLLocation p1, double az1, NLLocation p2, double az2, out NLLocation intersection)
        {
            return LineXLine(p1, p2,
                new NLLocation(p1.x + Math.Cos(az1), p1.y + Math.Sin(az1)),
                new NLLocation(p2.x + Math.Cos(az2), p2.y + Math.Sin(az2)),
                out intersection, out double t);
        }

        /// <summary>
        /// Crossing of line A (a1 → a2) and line B (b1 → b2). t is the parameter along A:
        /// intersection = a1 + t (a2 − a1). False (and an invalid location) when they are parallel.
        /// </summary>
        public static bool LineXLine(NLLocation a1, NLLocation b1, NLLocation a2, NLLocation b2,
            out NLLocation intersection, out double t)
        {
            double rx = a2.x - a1.x, ry = a2.y - a1.y;
            double sx = b2.x - b1.x, sy = b2.y - b1.y;
            double denom = rx * sy - ry * sx;
            double rl = Math.Sqrt(rx * rx + ry * ry);
            double sl = Math.Sqrt(sx * sx + sy * sy);
            if (rl == 0.0 || sl == 0.0 || Math.Abs(denom) <= 1e-12 * rl * sl)
            {
                intersection = NLLocation.GetInvalidLoc();
                t = NLConstants.MISSING_VALUE;
                return false;
            }
            t = ((b1.x - a1.x) * sy - (b1.y - a1.y) * sx) / denom;
            double z = (a1.Is3d() && a2.Is3d()) ? a1.z + t * (a2.z - a1.z) : NLConstants.MISSING_VALUE;
            intersection = new NLLocation(a1.x + t * rx, a1.y + t * ry, z);
            return true;
        }

        /// <summary>
        /// Crossings of the infinite line through p1 and p2 with the circle (c, r). Returns 0, 1
        /// (tangent) or 2; i1 is the crossing nearer p1 along p1 → p2.
        /// </summary>
        public static int LineXArc(NLLocation p1, NLLocation p2, NLLocation center, double radius,
            out NLLocation i1, out NLLocation i2)
        {
            i1 = null;
            i2 = null;
            double dx = p2.x - p1.x, dy = p2.y - p1.y;
            double len = Math.Sqrt(dx * dx + dy * dy);
            if (len == 0.0)
                return 0;
            double ux = dx / len, uy = dy / len;
            // foot of the perpendicular from the centre
            double tf = (center.x - p1.x) * ux + (center.y - p1.y) * uy;
            double fx = p1.x + tf * ux, fy = p1.y + tf * uy;
            double h = Math.Sqrt((center.x - fx) * (center.x - fx) + (center.y - fy) * (center.y - fy));
            double r = Math.Abs(radius);
            if (h > r + DISTANCE_TOLERANCE)
                return 0;
            if (Math.Abs(h - r) <= DISTANCE_TOLERANCE)
            {
                i1 = new NLLocation(fx, fy);
                return 1;
            }
            double half = Math.Sqrt(r * r - h * h);
            i1 = new NLLocation(fx - half * ux, fy - half * uy);
            i2 = new NLLocation(fx + half * ux, fy + half * uy);
            return 2;
        }

        /// <summary>
        /// Crossings of the circles (c1, r1) and (c2, r2). Returns 0, 1 (touching) or 2; i1 lies
        /// left of the line c1 → c2, i2 right of it.
        /// </summary>
        public static int ArcXArc(NLLocation c1, double r1, NLLocation c2, double r2,
            out NLLocation i1, out NLLocation i2)
        {
            i1 = null;
            i2 = null;
            r1 = Math.Abs(r1);
            r2 = Math.Abs(r2);
            double dx = c2.x - c1.x, dy = c2.y - c1.y;
            double d = Math.Sqrt(dx * dx + dy * dy);
            if (IsZeroDistance(d))
                return 0;
            if (d > r1 + r2 + DISTANCE_TOLERANCE || d < Math.Abs(r1 - r2) - DISTANCE_TOLERANCE)
                return 0;
            double a = (r1 * r1 - r2 * r2 + d * d) / (2.0 * d);
            double h2 = r1 * r1 - a * a;
            double ux = dx / d, uy = dy / d;
            double mx = c1.x + a * ux, my = c1.y + a * uy;
            if (h2 <= 0.0 || Math.Sqrt(h2) <= DISTANCE_TOLERANCE)
            {
                i1 = new NLLocation(mx, my);
                return 1;
            }
            double h = Math.Sqrt(h2);
            i1 = new NLLocation(mx - h * uy, my + h * ux);
            i2 = new NLLocation(mx + h * uy, my - h * ux);
            return 2;
        }

        /// <summary>
        /// How the search circle of radius r around (x, y) meets the segment a → b.
        /// </summary>
        public static ISCIRCLEONLINE IsCircleOnLine(NLLocation a, NLLocation b, double x, double y, double r)
        {
            NLLocation p = new NLLocation(x, y);
            bool holdsStart = p.Inverse(a) <= r;
            bool holdsEnd = p.Inverse(b) <= r;
            if (holdsStart && holdsEnd)
                return ISCIRCLEONLINE.CIRCLE_HOLDS_LINE;
            if (holdsStart)
                return ISCIRCLEONLINE.CIRCLE_ON_START;
            if (holdsEnd)
                return ISCIRCLEONLINE.CIRCLE_ON_END;
            double dx = b.x - a.x, dy = b.y - a.y;
            double len = Math.Sqrt(dx * dx + dy * dy);
            if (len == 0.0)
                return ISCIRCLEONLINE.CIRCLE_OFF_LINE;
            double dist = Math.Abs(dx * (y - a.y) - dy * (x - a.x)) / len;
            if (dist > r)
                return ISCIRCLEONLINE.CIRCLE_OFF_LINE;
            return ProjectsOnLine(p, a, b) ? ISCIRCLEONLINE.CIRCLE_ON_LINE : ISCIRCLEONLINE.CIRCLE_ON_EXTENSION;
        }

        #endregion
    }
}
