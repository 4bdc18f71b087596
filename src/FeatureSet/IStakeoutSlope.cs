/*
 * Slope stakeout geometry. It converts locations between plan and cross-section coordinates,
 * exposes the hinge location, azimuth and slope, and computes a catch point from a location and an
 * angle.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.FeatureSet
{
    public interface IStakeoutSlope
    {
        NLLocation PlanLocToXS(NLLocation gpsLoc);
        NLLocation XSLocToPlan(NLLocation xsLoc);

        double HingeAzimuth { get; }
        IXSectionSlope Slope { get; }
        NLLocation HingeLocation { get; }

        NLLocation CalcCatchPoint(NLLocation newLoc, double dAngle);

        NLLocation DesignStationLocation { get; }
    }
}
