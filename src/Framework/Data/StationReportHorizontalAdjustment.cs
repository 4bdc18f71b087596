/*
 * Holds one from-station row of horizontal adjustment results. It stores a name plus paired
 * azimuth, easting and northing doubles, all settable with no checks.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public class StationReportHorizontalAdjustment
    {
        public string FromStationName { get; set; }
        public double AzimuthAdjusted { get; set; }
        public double AdjustedAzimuth { get; set; }
        public double EastingAdjustment { get; set; }
        public double AdjustedEasting { get; set; }
        public double NorthingAdjustment { get; set; }
        public double AdjustedNorthing { get; set; }
    }
}
