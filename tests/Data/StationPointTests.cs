/*
 * Checks the station comparison of station points and the -9.99e27 station reported for a null or
 * invalid point.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Data
{
    /// <summary>
    /// A (location, station) pair.
    /// </summary>
    public class StationPointTests
    {
        /// <summary>
        /// 100.00005 differs from 100 by 0.00005 and still counts as the same station, while
        /// -9.99e27 never matches a real station.
        /// </summary>
        [Theory]
        [InlineData(100.0, 100.0, true)]
        [InlineData(100.0, 100.00005, true)]
        [InlineData(100.0, -9.99e27, false)]
        public void StationPoint_ComparesStationsWithinTolerance(double station, double other, bool same)
        {
            StationPoint a = new StationPoint(new NLLocation(0, 0, 0), station);
            // The other point has a null location, so only the stations take part in the
            // comparison.
            Assert.Equal(same, a.IsAtApproximatelySameStation(new StationPoint(null, other)));
        }

        [Fact]
        public void StationPoint_NullAndInvalidHaveNoStation()
        {
            Assert.Equal(-9.99e27, StationPoint.GetStationAsDouble(null));
            Assert.Equal(-9.99e27, StationPoint.GetStationAsDouble(StationPoint.InvalidStationPoint));
            // Comparing a valid point with null gives false rather than throwing.
            Assert.False(new StationPoint(null, 5).IsAtApproximatelySameStation(null));
        }
    }
}
