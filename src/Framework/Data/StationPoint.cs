/*
 * Pairs a location with a station value and compares stations with a tolerance. Both a null point
 * and a missing station are turned into the shared missing value before any comparison.
 */
using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class StationPoint
    {
        private static readonly StationPoint s_invalidStationPoint = new StationPoint(null, NLConstants.MISSING_VALUE);

        public static StationPoint InvalidStationPoint
        {
            get { return s_invalidStationPoint; }
        }
        

        public static double GetStationAsDouble(StationPoint station)
        {
            // A null point and a missing station give the same result, so callers can treat both
            // as "no station".
            return (station != null && NLConstants.AreAnyMissingValue(station.Station) == false) ?
                station.Station: NLConstants.MISSING_VALUE;
        }


        public NLLocation Point { get; private set; }
        public double Station { get; private set; }

        public bool IsAtApproximatelySameStation(StationPoint compareStation)
        {
            // If both stations reduce to the same value, they match at once. Otherwise a missing
            // value on either side means no match, and only then is the tolerance test run.
            if (this.Station == GetStationAsDouble(compareStation))
                return true;

            if (NLConstants.IsMissingValue(this.Station) ||
                NLConstants.IsMissingValue(GetStationAsDouble(compareStation)))
                return false;

            return NLMath.IsZeroStationDistance(Math.Abs(this.Station - compareStation.Station));
        }

        public StationPoint(NLLocation point, double dStation)
        {
            this.Point = point;
            this.Station = dStation;
        }
    }
}
