/*
 * Holds one station's row of reduced vertical distances: reverse distance, forward and reciprocal
 * components with their differences from the mean, and a meaned forward distance.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public class StationReportReducedVerticalDistance
    {
        public string stationName { get; set; }
        public double reverseDistanceVt { get; set; }
        public double forwardComponentVt { get; set; }
        public double forwardDifferencefromMeanVt { get; set; }
        public double reciprocalComponentVt { get; set; }
        public double reciprocalDifferencefromMeanVt { get; set; }
        public double meanedForwardDistanceVt { get; set; }
    }
}
