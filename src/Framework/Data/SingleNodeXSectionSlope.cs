/*
 * Models a cross-section slope that runs as one straight line out from a hinge point, with its
 * gradient held as a single cut/fill value. That gradient is turned into an angle, mirrored for
 * left-running slopes. The ground intersection, the intersection with a vertical offset line and
 * the cut/fill answer all use that angle and the hinge location. ComputeNewXSectionSlope copies
 * the slope onto another hinge.
 */
using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class SingleNodeXSectionSlope : BasedXSectionSlope
    {
        private readonly double _dSlope;
        public SingleNodeXSectionSlope(NLSmartString sName, HingePoint hingePoint,
            double dCutFill, SlopeType eType, SlopeDirectionType eDirectionType)
            : base(sName, hingePoint, eType, eDirectionType)
        {
            _dSlope = dCutFill;
        }
        public SingleNodeXSectionSlope(NLSmartString sName, HingePoint hingePoint,
            double dCutFill, SlopeType eType, SlopeDirectionType eDirectionType, bool bEnable)
                : base(sName, hingePoint, eType, eDirectionType, bEnable)
        {
            _dSlope = dCutFill;
        }
        public double Slope { get { return _dSlope; } }
        public bool IsSlopeDefined() { return !(_dSlope == NLConstants.MISSING_VALUE); }
        public bool IsCut() { return NLMath.IsCut(_dSlope); }
        public bool IsFill() { return NLMath.IsFill(_dSlope); }

        public double GetSlopeAzimuth()
        {
            // The gradient becomes an angle through atan2(slope, 1), and a missing slope falls
            // back to PI/2 (vertical). For example, slope 0.5 gives about 0.4636 rad, and a left
            // slope turns that into PI - 0.4636, about 2.678.
            double dAzimuth = IsSlopeDefined() ? NLMath.RobustAtan2(_dSlope, 1) : NLMath.PI / 2;

            if (IsLeftDirection() == true)
                return NLMath.Mod2PI(NLMath.PI - dAzimuth);
            else
                return NLMath.Mod2PI(dAzimuth);
        }

        public override bool SlopeXGround
            (NLLocation xLoc, double dGroundAzimuth, bool bStartFromHinge, out NLLocation xIntersectionLoc)
        {
            return SlopeXGroundFromHingeLoc(
                HingePoint.xHingeLoc, this.GetSlopeAzimuth(), xLoc, dGroundAzimuth, bStartFromHinge, out xIntersectionLoc);
        }

        public bool SlopeXOffset
            (double offset, out NLLocation xIntersectionLoc)
        {
            // With direction PI/2 this point defines a vertical line at x = hinge x + offset.
            NLLocation xOffsetLine = new NLLocation(HingePoint.xHingeLoc.x + offset, HingePoint.xHingeLoc.y);
            if (!NLMath.LineXLine(
                HingePoint.xHingeLoc, GetSlopeAzimuth(), xOffsetLine, NLMath.PI / 2, out xIntersectionLoc))
            {
                xIntersectionLoc = NLLocation.GetInvalidLoc();
                return false;
            }
            // A hit on the wrong side of the hinge for the slope's direction counts as no
            // intersection.
            if ((IsLeftDirection() && (xIntersectionLoc.x > HingePoint.xHingeLoc.x)) ||
                (IsRightDirection() && (xIntersectionLoc.x < HingePoint.xHingeLoc.x)))
            {
                xIntersectionLoc = NLLocation.GetInvalidLoc();
                return false;
            }
            // The returned y is measured from the hinge height, while x stays absolute.
            xIntersectionLoc = new NLLocation(xIntersectionLoc.x,xIntersectionLoc.y - HingePoint.xHingeLoc.y);
            return true;
        }

        public override bool IntersectingSlope(NLLocation xLoc, out double dSlope, out SlopeType eType,
            out NLLocation xSlopeHinge)
        {
            NLLocation xSlopeGroundIntLoc;
            // Only whether the ground is reached matters here, and the intersection point is
            // dropped.
            if (!SlopeXGround(xLoc, out xSlopeGroundIntLoc))
            {
                xSlopeHinge = NLLocation.GetInvalidLoc();
                dSlope = NLConstants.MISSING_VALUE;
                eType = SlopeType.None;
                return false;
            }
            dSlope = Slope;
            xSlopeHinge = HingePoint.xHingeLoc;
            // Cut or fill is chosen from the gradient alone, by NLMath.IsCut.
            eType = NLMath.IsCut(dSlope) ? SlopeType.Cut : SlopeType.Fill;
            return true;
        }

        public override NLExtents Extent
        {
            get
            {
                NLExtents xExt = base.Extent;
                if ((this.IsLeftDirection() == true))
                {
                    // The extent grows on the side the slope runs by 20% of the hinge's absolute
                    // x, so hinge x = -10 moves Left out by 2.
                    xExt.Left -= Math.Abs(this.HingePoint.xHingeLoc.x) * 0.2;
                }
                else
                {
                    xExt.Right += Math.Abs(this.HingePoint.xHingeLoc.x) * 0.2;
                }
                return xExt;
            }
        }

        public override IXSectionSlope ComputeNewXSectionSlope(HingePoint hinge)
        {
            // Name, gradient, type, direction and enable flag carry over, and only the hinge
            // changes.
            return new SingleNodeXSectionSlope(Name, hinge,
                this.Slope, this.SlopeType, this.SlopeDirection, this.Enable);
        }
    }
}
