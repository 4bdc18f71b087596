/*
 * Converts points between plan coordinates and a vertical cross-section through a center location
 * along an azimuth, where a side flag decides which direction counts as positive.
 * MapPointOntoXSection passes the point through NLMath.PointXLine, then signs the value Inverse
 * returns from the center and uses it as section x, keeping z as elevation. MapXSectionPtOntoMap
 * reverses this with Traverse2D from the center.
 */
using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Position;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class CPBasedXSectionPlane : IXSectionPlane
    {
        readonly NLLocation mCenterPlanLoc;
        readonly double mdAzimuth;
        readonly bool mbIsLeftAzimuth;

        public NLLocation CenterPlanLoc
        {
            get { return mCenterPlanLoc; }
        }

        public double Azimuth
        {
            get { return mdAzimuth; }
        }

        public bool IsLeftAzimuth
        {
            get { return mbIsLeftAzimuth; }
        }

        public CPBasedXSectionPlane(NLLocation centerPlanLoc, double dAzimuth, bool bIsLeftAzimuth)
        {
            this.mCenterPlanLoc = centerPlanLoc;
            this.mdAzimuth = dAzimuth;
            this.mbIsLeftAzimuth = bIsLeftAzimuth;
        }

        public bool MapPointOntoXSection(NLLocation mapPt, out NLLocation xSectionPt)
        {
            // Setting the out value first means every rejected case (invalid center, missing
            // azimuth, non-3D point, PointXLine failing) returns false with an invalid location.
            xSectionPt = NLLocation.GetInvalidLoc();
            Boolean bRetVal = false;
            if (mCenterPlanLoc.IsValid())
            {
                if (mdAzimuth != NLConstants.MISSING_VALUE)
                {
                    if (mapPt.Is3d())
                    {
                        NLLocation pPoint;
                        if (NLMath.PointXLine(mapPt, mCenterPlanLoc, mdAzimuth, out pPoint))
                        {
                            double dAzimuth = 0;

                            double dInverseGrid = mCenterPlanLoc.Inverse(pPoint, out dAzimuth);
                            double dSouth = mapPt.z;

                            double dH = mapPt.z;//H => Higher Elevation Than Center Plan
                            // Sign rule: with IsLeftAzimuth false, a projected point whose
                            // direction from the center matches the plane azimuth keeps a positive
                            // offset, and one in the other direction becomes negative;
                            // IsLeftAzimuth true flips both.
                            Boolean bNorthSouth = NLMath.IsSameAngle(this.mdAzimuth, dAzimuth);
                            if (this.mbIsLeftAzimuth == bNorthSouth)
                            {
                                dInverseGrid = -dInverseGrid;
                            }
                            xSectionPt = new NLLocation(dInverseGrid, dH, dSouth);
                            bRetVal = true;
                        }
                    }
                }
            }
            return bRetVal;
        }

        public bool MapXSectionPtOntoMap(NLLocation xSectionPt, out NLLocation mapPt)
        {
            mapPt = NLLocation.GetInvalidLoc();
            Boolean bRetVal = false;
            if (xSectionPt.IsValid())
            {
                bool bIsLeft = (!mbIsLeftAzimuth);
                double dInverseGrid;
                // Undoes the forward sign: with IsLeftAzimuth false, x is used as is, so a
                // positive x walks along the azimuth.
                if (bIsLeft == false)
                {
                    dInverseGrid = -xSectionPt.x;
                }
                else
                {
                    dInverseGrid = xSectionPt.x;
                }

                NLLocation location = mCenterPlanLoc.Traverse2D(mdAzimuth, dInverseGrid);
                mapPt = new NLLocation(location.x, location.y, xSectionPt.y);
                bRetVal = true;
            }
            return bRetVal;
        }
    }
}
