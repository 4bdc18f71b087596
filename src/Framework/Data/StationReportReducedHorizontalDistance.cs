/*
 * Holds one station's row of reduced horizontal distances: reverse distance, forward and
 * reciprocal components with their differences from the mean, and a meaned forward distance.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public class StationReportReducedHorizontalDistance
    {
        public string stationName { get; set; }
        public double reverseDistanceHz { get; set; }
        public double forwardComponentHz { get; set; }
        public double forwardDifferencefromMeanHz { get; set; }
        public double reciprocalComponentHz { get; set; }
        public double reciprocalDifferencefromMeanHz { get; set; }
        public double meanedForwardDistanceHz { get; set; }
    }
}
