/*
 * Checks that gpsRawData names each solution type with the matching resource text, and that its
 * Invalidate sets the measured values to -9.99e27. It also checks that PositionData returns the
 * stored device data for its type, or a fresh empty record for any other type and after
 * Invalidate.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Resources;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Position
{
    public class PositionDataTests
    {
        [Theory]
        [InlineData(rtkSolutionType.rtkSolutionFixed, "Value_Solution_Fixed")]
        [InlineData(rtkSolutionType.rtkSolutionFloat, "Value_Solution_Float")]
        [InlineData(rtkSolutionType.rtkSolutionUnknown, "Value_Solution_Unknown")]
        [InlineData(rtkSolutionType.rtkSolutionNone, "Value_Solution_None")]
        [InlineData(rtkSolutionType.rtkSolutionAutonomous, "Value_Solution_Auto")]
        [InlineData(rtkSolutionType.rtkSolutionOmnistarFixed, "Value_Solution_OmniStarHP_XP")]
        [InlineData(rtkSolutionType.rtkSolutionOmnistarVBS, "Value_Solution_OmniSTAR_VBS")]
        [InlineData(rtkSolutionType.rtkSolutionWAASFixed, "Value_Solution_SBAS")]
        [InlineData(rtkSolutionType.rtkSolutionRTKLocation, "Value_Solution_RTKLocation")]
        [InlineData(rtkSolutionType.rtkSolutionRTCMDGPSFixed, "Value_Solution_RTCM_DGPS")]
        [InlineData(rtkSolutionType.rtkSolutionOutOfRtkRange, "Value_Solution_OutRTKRange")]
        public void SolutionType_GivesTheNameOfItsSolution(rtkSolutionType type, string resourceName)
        {
            // Reads the expected resource by property name through reflection; the property is
            // static, so the target is null.
            NLSmartString expected = (NLSmartString)typeof(SCS900Strings).GetProperty(resourceName).GetValue(null, null);

            Assert.Equal(expected.ToString(), gpsRawData.GetSolutionType(type).ToString());
        }

        [Fact]
        public void SolutionTypeWithoutName_ShowsNotAvailableAndItsNumber()
        {
            // A type with no name gives the not-available text followed by its enum value, 7, in
            // parentheses.
            Assert.Equal(SCS900Strings.Value_N_A + " (7)", gpsRawData.GetSolutionType(rtkSolutionType.rtkSolutionCopiedPoint).ToString());
            // The RTX type gets fixed text rather than a resource string.
            Assert.Equal("Brimeto RTX", gpsRawData.GetSolutionType(rtkSolutionType.rtkSolutionRtx).ToString());
        }

        [Fact]
        public void Invalidate_SetsTheMeasuredValuesToMissing()
        {
            gpsRawData data = new gpsRawData(0.8, 0.2, 120.0);
            data.SetPrecisions(0.01, 0.02);
            data.SetDopValues(1.1, 1.2, 1.3);
            data.SetEcefValues(1.0, 2.0, 3.0);
            // Setting the values leaves the data marked valid before Invalidate.
            Assert.True(data.m_bValidData);

            data.Invalidate();

            Assert.False(data.m_bValidData);
            // Every measured field is checked, including the precisions, the DOP values and the
            // ECEF values.
            foreach (double value in new[] { data.m_dLat, data.m_dLng, data.m_dHt, data.m_dHRms, data.m_dVRms,
                                             data.m_dHdop, data.m_dVdop, data.m_dPdop, data.m_dEcefX, data.m_dEcefY, data.m_dEcefZ })
                Assert.Equal(-9.99e27, value);
        }

        [Fact]
        public void PositionData_GivesStoredDeviceData_OrAnEmptyRecord()
        {
            gpsRawData raw = new gpsRawData(0.8, 0.2, 120.0);
            GpsDeviceData gps = new GpsDeviceData(raw);
            NLLocation loc = new NLLocation(100.0, 200.0, 10.0);
            PositionData position = new PositionData(gps, loc);

            // The stored GPS data comes back as the same instance.
            Assert.Same(gps, position.GetDeviceData(DeviceDataType.dtGpsRawData));
            Assert.Same(loc, position.Location);

            // A type that was never stored gets a new TsDeviceData with shot data but no
            // repeated-shot list.
            TsDeviceData ts = Assert.IsType<TsDeviceData>(position.GetDeviceData(DeviceDataType.dtTsShotData));
            Assert.NotNull(ts.ShotData);
            Assert.Null(ts.RepShotList);

            position.Invalidate();

            Assert.False(position.Location.IsValid());
            GpsDeviceData empty = Assert.IsType<GpsDeviceData>(position.GetDeviceData(DeviceDataType.dtGpsRawData));
            // After Invalidate the stored GPS data is gone, and a new empty record is returned
            // instead.
            Assert.NotSame(gps, empty);
            Assert.False(empty.GPSData.m_bValidData);
            // The new record is invalid, and its latitude is the -9.99e27 missing value.
            Assert.Equal(-9.99e27, empty.GPSData.m_dLat);
        }
    }
}
