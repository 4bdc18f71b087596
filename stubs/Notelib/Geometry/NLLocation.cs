// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;
using System.Globalization;

namespace Brimeto.Notelib
{
    /// <summary>
    /// A location: x = easting, y = northing, z = elevation (MISSING_VALUE when unknown).
    /// Angles are radians, counter-clockwise from +x toward +y. Treated as immutable:
    /// every operation returns a new location.
    /// </summary>
    public class NLLocation
    {
        public readonly double x;
        public readonly double y;
        public readonly double z;

        /// <summary>A placeholder at the origin without elevation.</summary>
        public NLLocation() : this(0.0, 0.0, NLConstants.MISSING_VALUE)
        {
        }

        /// <summary>A 2D location; the elevation is missing.</summary>
        public NLLocation(double x, double y) : this(x, y, NLConstants.MISSING_VALUE)
        {
        }

        public NLLocation(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>A location for which IsValid() is false.</summary>
        public static NLLocation GetInvalidLoc()
        {
            return new NLLocation(NLConstants.MISSING_VALUE, NLConstants.MISSING_VALUE, NLConstants.MISSING_VALUE);
        }

        /// <summary>True when x and y are both known.</summary>
        public bool IsValid()
        {
            return !NLConstants.IsMissingValue(x) && !NLConstants.IsMissingValue(y);
        }

        /// <summary>True when the elevation is known.</summary>
        public bool Is3d()
        {
            return !NLConstants.IsMissingValue(z);
        }

        /// <summary>Horizontal (2D) distance to the other location.</summary>
        public double Inverse(NLLocation other)
        {
            double dx = other.x - x;
            double dy = other.y - y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>Horizontal distance to the other location; azimuth gets the direction this → other.</summary>
        public double Inverse(NLLocation other, out double azimuth)
        {
            azimuth = Azimuth(other);
            return Inverse(other);
        }

        /// <summary>Direction this → other, in [0, 2π).</summary>
        public double Azimuth(NLLocation other)
        {
            return NLMath.Mod2PI(NLMath.RobustAtan2(other.y - y, other.x - x));
        }

        /// <summary>The location reached by going the distance along the azimuth; z is kept.</summary>
        public NLLocation Traverse2D(double azimuth, double distance)
        {
            return new NLLocation(x + distance * Math.Cos(azimuth), y + distance * Math.Sin(azimuth), z);
        }

        /// <summary>Rotates around the centre by the angle (counter-clockwise positive); z is kept.</summary>
        public NLLocation RotateAround(NLLocation center, double angle)
        {
            double c = Math.Cos(angle);
            double s = Math.Sin(angle);
            double dx = x - center.x;
            double dy = y - center.y;
            return new NLLocation(center.x + dx * c - dy * s, center.y + dx * s + dy * c, z);
        }

        /// <summary>This location moved by distance times the vector (ux, uy); z is kept.</summary>
        public NLLocation Offset(double distance, double ux, double uy)
        {
            return new NLLocation(x + distance * ux, y + distance * uy, z);
        }

        /// <summary>Same x, y and z within tolerance (two missing elevations are equal).</summary>
        public bool IsEqual(NLLocation other)
        {
            if (other == null || !IsEqual2d(other))
                return false;
            bool missing = NLConstants.IsMissingValue(z);
            bool otherMissing = NLConstants.IsMissingValue(other.z);
            if (missing || otherMissing)
                return missing == otherMissing;
            return NLMath.IsSameDistance(z, other.z);
        }

        /// <summary>Same x and y within tolerance.</summary>
        public bool IsEqual2d(NLLocation other)
        {
            return other != null && NLMath.IsSameDistance(x, other.x) && NLMath.IsSameDistance(y, other.y);
        }

        private static double AddZ(double z1, double z2, double sign)
        {
            if (NLConstants.IsMissingValue(z1) || NLConstants.IsMissingValue(z2))
                return NLConstants.MISSING_VALUE;
            return z1 + sign * z2;
        }

        public static NLLocation operator +(NLLocation a, NLLocation b)
        {
            return new NLLocation(a.x + b.x, a.y + b.y, AddZ(a.z, b.z, 1.0));
        }

        public static NLLocation operator -(NLLocation a, NLLocation b)
        {
            return new NLLocation(a.x - b.x, a.y - b.y, AddZ(a.z, b.z, -1.0));
        }

        public static NLLocation operator *(NLLocation a, double factor)
        {
            return new NLLocation(a.x * factor, a.y * factor,
                NLConstants.IsMissingValue(a.z) ? NLConstants.MISSING_VALUE : a.z * factor);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y,
                Is3d() ? z.ToString(CultureInfo.InvariantCulture) : "-");
        }
    }
}
