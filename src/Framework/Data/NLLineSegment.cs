using System;
using System.Drawing;

using Brimeto.TELMELIX.Data;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Line segment with geometry based on Notelib geometry objects
    /// </summary>
    public class NLLineSegment : SCS900PLineSegment
    {
        #region Constructors
        /// <summary>
        /// Constructs a 2D line segment from two points
        /// </summary>
        /// <param name="L1">Starting Station Point</param>
        /// <param name="L2">Ending Station Point</param>
        public NLLineSegment(NLLocation L1, NLLocation L2,
            bool bUsePrevAzimuth, double dStartStation, double dEndStation)
        {
            m_type = SegmentType.ST_LINE;
            V1 = L1;
            V2 = L2;
            m_bUsesPrevAzimuth = bUsePrevAzimuth;
            m_dStartStation = dStartStation;
            m_dEndStation = dEndStation;
        }
        public NLLineSegment(NLLocation L1, string name1, NLLocation L2,
            string name2, bool bUsePrevAzimuth, double dStartStation, 
            double dEndStation)
        {
            m_type = SegmentType.ST_LINE;
            V1 = L1;
            V2 = L2;
            m_bUsesPrevAzimuth = bUsePrevAzimuth;
            m_dStartStation = dStartStation;
            m_dEndStation = dEndStation;
            _name1 = name1;
            _name2 = name2;
        }
        public NLLineSegment(NLLocation L1, NLLocation L2,
            bool bUsePrevAzimuth, double dStartStation, double dEndStation,
            Color segColor)
        {
            m_type = SegmentType.ST_LINE;
            V1 = L1;
            V2 = L2;
            m_bUsesPrevAzimuth = bUsePrevAzimuth;
            m_dStartStation = dStartStation;
            m_dEndStation = dEndStation;
            m_segmentColor = segColor;
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets the start direction of the line segment
        /// </summary>
        public override double FinalAzimuth
        {
            get
            {
                double dAzimuth;
                // The bearing is always measured from V1 to V2. A straight line has no curvature,
                // so its start and final azimuths are the same.
                V1.Inverse(V2, out dAzimuth);
                return dAzimuth;
            }
        }
        /// <summary>
        /// Gets the length of the line segment
        /// </summary>
        public override double Length
        {
            get
            {
                double dLength = V1.Inverse(V2);
                return dLength;
            }
        }
        #endregion

        #region IGCObject overrides

        /// <summary>
        /// Generates a Location given a value for station.  Uses the unit normals to 
        /// move a distance from the start of the segment.
        /// </summary>
        /// <param name="dStation"></param>
        /// <param name="location"></param>
        /// <param name="ux"></param>
        /// <param name="uy"></param>
        /// <returns></returns>
        public override bool Interpolate(double dStation, out NLLocation location,
            out double ux, out double uy)
        {
            double dDistance;
            bool bValid = GetFractionalLength(dStation, out dDistance);
            if (bValid)
            {
                location = NLMath.LinearInterpolate(V1, V2, dDistance);
                bool bUnitNorm = GetUnitNormals(out ux, out uy);
                return bUnitNorm;
            }

            location = NLLocation.GetInvalidLoc();
            ux = 0;
            uy = 0;
            return false;
        }

        /// <summary>
        /// Computes the station offset
        /// </summary>
        /// <param name="point"></param>
        /// <param name="dStation"></param>
        /// <param name="dOffset"></param>
        /// <returns></returns>
        public override bool StationOffsetOfPoint(NLLocation point, out double dStation,
            out double dOffset, out NLLocation projection)
        {
            if (!NLMath.ProjectsOnLine(point, V1, V2))
            {
                dStation = 0.0;
                dOffset = 0.0;
                projection = NLLocation.GetInvalidLoc();
                return false;
            }

            // Get the total segment length
            double dLength = Length;
            double x4 = point.y - V1.y;
            double y4 = point.x - V1.x;
            // The cross product of the segment vector and the vector from V1 to the point gives
            // the perpendicular distance times the segment length, so it is divided by Length once
            // a zero length has been ruled out. With x4 and y4 holding the y and x differences,
            // the result is (dx * py) - (dy * px).
            dOffset = (V2.x - V1.x) * x4 - (V2.y - V1.y) * y4;
            dOffset = Math.Abs(dOffset);

            // A zero-length segment has no direction, so no station or offset can be derived, and
            // the outputs are reset to zero.
            if (dLength == 0)
            {
                dStation = 0.0;
                dOffset = 0.0;
                projection = NLLocation.GetInvalidLoc();
                return false;
            }

            dOffset /= dLength;
            // The magnitude is taken first and the sign comes only from the side test, so points
            // on the left get a negative offset.
            bool bLeft = (NLMath.GetSideOfLine(point, V1, V2) == NLMath.SideType.ST_LEFT);
            if (bLeft)
                dOffset = -dOffset;

            double dValue = V1.Inverse(point);
            // Station along the line follows from Pythagoras: the distance from V1 is the
            // hypotenuse and the offset is one leg. For example, a distance of 5 and an offset of
            // 3 give a station 4 past V1. A small negative value from rounding is clamped to zero.
            double dSqrt = dValue * dValue - dOffset * dOffset;
            if (dSqrt < 0)
                dStation = 0;
            else
                dStation = Math.Sqrt(dSqrt);

            // The local distance becomes an absolute station by adding the segment's start
            // station. The projection is then found through Interpolate, so its result decides the
            // return value.
            dStation += m_dStartStation;
            bool bOk = Interpolate(dStation, out projection, out x4, out y4);
            return bOk;
        }
        /// <summary>
        /// Get unit normals (y, -x) aligned with the forward direction of this segment
        /// </summary>
        /// <param name="ux"></param>
        /// <param name="uy"></param>
        public override bool GetUnitNormals(out double ux, out double uy)
        {
            uy = 1;
            ux = 0;
            double dDeltaX = V2.x - V1.x;
            double dDeltaY = V2.y - V1.y;
            // With no change in y the general formula would divide by zero, so east-west lines are
            // handled here. A line running toward +x gets the normal (0, -1), a line toward -x
            // keeps (0, 1), and a single point returns false.
            double dVal = dDeltaY * dDeltaY;
            if (dVal == 0)
            {
                if (dDeltaX == 0)
                    return false;
                if (dDeltaX > 0)
                    uy = -1;
                return true;
            }
            // This normalises (1, -dx/dy). For example, dx = 3 and dy = 4 give sqrt(1 + 9/16) =
            // 1.25, so ux = 0.8 and uy = -0.6.
            double dSqrt = Math.Sqrt(1 + dDeltaX * dDeltaX / dVal);
            ux = 1 / dSqrt;
            uy = -(dDeltaX / dDeltaY) / dSqrt;
            NLLocation locNorm = new NLLocation(ux, uy, 0);
            NLLocation locStNorm = V1 + locNorm;
            // The normal found above may point to either side. It is flipped whenever it lands on
            // the left of V1->V2, so the result never points left and offsets keep a consistent
            // sign.
            bool bDirectionCorrect = (NLMath.GetSideOfLine(locStNorm, V1, V2) 
                != NLMath.SideType.ST_LEFT);
            if (!bDirectionCorrect)
            {
                ux = -ux;
                uy = -uy;
            }
            return true;
        }
        #endregion

        #region SCS900PLineSegment overrides

        public override void Realign(SCS900PLineSegment previous)
        {
            // Start the line 
            double dAzimuthPrevious = 0.0;
            // The length is kept and only the start point moves. When the previous azimuth is
            // used, the bearing is replaced by the previous segment's final azimuth, which keeps
            // the alignment tangent.
            double dDist = V1.Inverse(V2);
            if (m_bUsesPrevAzimuth)
            {
                dAzimuthPrevious = previous.FinalAzimuth;
                V1 = previous.V2;
                V2 = V1.Traverse2D(dAzimuthPrevious, dDist);
            }
            else
            {
                double dAzimuth;
                dDist = V1.Inverse(V2, out dAzimuth);
                V1 = previous.V2;
                V2 = V1.Traverse2D(dAzimuth, dDist);
            }
        }

        public override void Realign(NLLocation locPOB)
        {
            double dAzimuth;
            // Once the segment is pinned to a fixed point of beginning it keeps its own bearing,
            // and it no longer follows a previous segment.
            m_bUsesPrevAzimuth = false;
            double dDist = V1.Inverse(V2, out dAzimuth);
            V1 = locPOB;
            V2 = V1.Traverse2D(dAzimuth, dDist);
        }

        public override IGCStationedSegment GetOffsetSegment(double dDistance)
        {
            double dx, dy;
            bool bOk = GetUnitNormals(out dx, out dy);
            if (!bOk)
                return null;

            // The two-argument NLLocation drops z, so the parallel copy is built in plan only. Its
            // stations are zero, and it does not follow the previous azimuth.
            NLLocation StartLocation = new NLLocation(V1.x, V1.y);
            NLLocation EndLocation = new NLLocation(V2.x, V2.y);
            NLLocation offsetw = new NLLocation(dx * dDistance, dy * dDistance);
            StartLocation += offsetw;
            EndLocation += offsetw;
            IGCStationedSegment seg = new NLLineSegment(StartLocation, EndLocation, false, 0, 0);
            return seg;
        }
        /// <summary>
        /// Translates the elevation of both the start and end point
        /// </summary>
        /// <param name="dDeltaElevation"></param>
        public override void TranslateElevation(double dDeltaElevation)
        {
            V1 = new NLLocation(V1.x, V1.y, V1.z + dDeltaElevation);
            V2 = new NLLocation(V2.x, V2.y, V2.z + dDeltaElevation);
        }

        /// <summary>
        /// Variable split distance along the segment. The point at ratio * length from V1.
        /// </summary>
        /// <param name="dRatio">split point from V1 to V2.</param>
        /// <returns></returns>
        public override SCS900PLineSegment SplitSegment(double dRatio, out string strError)
        {
            // The ratio is measured from V1. For example, stations 100 to 200 with a ratio of 0.25
            // give a split station of 125.
            double dStationMid = m_dStartStation + (m_dEndStation - m_dStartStation) * dRatio;

            // Determine the start location of new segment
            double elev1 = NLConstants.MISSING_VALUE;
            // Elevation is interpolated only when both ends have one. Otherwise the new point
            // carries the missing-value marker.
            bool hasCand3D = (!NLConstants.IsMissingValue(V1.z) && !NLConstants.IsMissingValue(V2.z));
            if (hasCand3D)
            {
                elev1 = V1.z + dRatio * (V2.z - V1.z);
            }

            double dxx = V1.x + dRatio * (V2.x - V1.x);
            double dyy = V1.y + dRatio * (V2.y - V1.y);
            NLLocation StartLocation = new NLLocation(dxx, dyy, elev1);

            // Save the end station location before we modify the segment
            NLLineSegment newSeg = new NLLineSegment(StartLocation, V2, true, dStationMid, m_dEndStation);

            // Step 1: Shrink this segment to the midsection end
            V2 = StartLocation;
            m_dEndStation = dStationMid;
            strError = "";

            return newSeg;
        }
        /// <summary>
        /// Returns a copy of this segment
        /// </summary>
        /// <returns></returns>
        public override SCS900PLineSegment CreateSegmentCopy()
        {
            // The name and colour fields are not passed on to the copy.
            return (new NLLineSegment(V1, V2, m_bUsesPrevAzimuth, m_dStartStation, m_dEndStation) as SCS900PLineSegment);
        }
        #endregion

        #region segment analysis methods

        /// <summary>
        /// Indicates whether this segment intercepts the x,y coords within the search area
        /// </summary>
        /// <param name="x">x coordinate used to define a search area</param>
        /// <param name="y">y coordinate used to define a search area</param>
        /// <param name="srchRadius">search area radius</param>
        /// <returns></returns>
        public override bool IsSelected(double x, double y, double srchRadius)
        {
            bool selected = false;
            // in NLLocation coords
            NLLocation srchPoint = new NLLocation(x, y);

            // if the search radius intercepts either endpoint, then the search radius 
            // intercepts this segment
            selected = (V1.Inverse(srchPoint) <= srchRadius);
            // The endpoint checks catch picks beyond either end, where the station/offset
            // projection fails.
            if (!selected)
                selected = (V2.Inverse(srchPoint) <= srchRadius);
            if (!selected)
            {
                // if the search radius intercepts the segment somewhere between the endpoints,
                // then the search radius intercepts this segment
                double station, offset;
                NLLocation proj;
                bool bOK = StationOffsetOfPoint(srchPoint, out station, out offset, out proj);
                if (bOK)
                {
                    if (Math.Abs(offset) <= srchRadius)
                    {
                        selected = true;
                    }
                }
            }

            return selected;
        }
        /// <summary>
        /// Calculates the distance between the segment and the specified location
        /// </summary>
        /// <param name="loc"></param>
        /// <returns></returns>
        public override double DistanceFrom(NLLocation loc)
        {
            // The distance to the nearer endpoint is the fallback when the point does not project
            // onto the segment.
            double distanceFrom = Math.Min(V1.Inverse(loc), V2.Inverse(loc));
            double offset;
            NLLocation proj;
            double station;

            bool bOK = StationOffsetOfPoint(loc, out station, out offset, out proj);
            if (bOK)
            {
                return Math.Min(distanceFrom, Math.Abs(offset));
            }
            else
                return distanceFrom;
        }
        /// <summary>
        /// Gets the elevation and grade at the specified station and returns a boolean
        /// indicating whether the elevation and grade could be calculated.
        /// </summary>
        /// <param name="station"></param>
        /// <param name="dElevation"></param>
        /// <param name="dGrade"></param>
        /// <returns></returns>
        public override bool ElevationAndGradeAtStation(double dStation,
            out double dElevation, out double dGrade)
        {
            // initialize out parameters
            dElevation = NLConstants.MISSING_VALUE;
            dGrade = NLConstants.MISSING_VALUE;

            // position in segment
            if (!ContainsStation(dStation))
                return false;

            // if the start and end positions of this segment are identical
            double tmpLen = Length;
            // A zero plan length would make both the ratio and the grade divide by zero.
            if (tmpLen == 0)
            {
                return false;
            }

            // Elevation and grade need an elevation at both ends.
            if (NLConstants.IsMissingValue(V1.z) || NLConstants.IsMissingValue(V2.z))
            {
                return false;
            }

            // compute distance
            double dist = (dStation - m_dStartStation) / tmpLen;

            // compute elevation
            double de1 = V2.z - V1.z;
            dElevation = V1.z + dist * de1;

            // compute grade
            dGrade = de1 / tmpLen;

            return true;
        }

        #endregion
    }
}
