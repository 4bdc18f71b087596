using System;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Framework.Converter;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Framework.Converter
{
    public class AngleFormatterTests : FormatterTestBase
    {
        [Fact]
        public void Angles_FormatInDegreesAndGrads_AndParseBack()
        {
            IDoubleFormatter ha = D(DoubleFormatTypes.DFT_HA);
            Assert.Equal("57°17'45\"", ha.ToString(1.0).ToString());
            Assert.Equal("270°00'00\"", ha.ToString(-Math.PI / 2).ToString());
            Assert.Equal(Deg(57 + 17 / 60.0 + 45 / 3600.0), ha.FromString("57°17'45\""), 12);
            Assert.Equal(Deg(123.5), ha.FromString("123.5"), 12);
            Assert.Equal(Deg(10 + 30 / 60.0), ha.FromString("10 30"), 12);

            Assert.Equal("90°00'00\"", D(DoubleFormatTypes.DFT_VA).ToString(Math.PI / 2).ToString());
            Assert.Equal(Deg(95), D(DoubleFormatTypes.DFT_VA).FromString("95°00'00\""), 12);

            IDoubleFormatter small = D(DoubleFormatTypes.DFT_SMALL_ANGLE);
            Assert.Equal("0°00'05.0\"", small.ToString(2.42406840554768e-05).ToString());
            Assert.Equal("-0°00'05.00\"", small.ToString(-2.42406840554768e-05, false, true, 2).ToString());
            Assert.Equal(-2.42406840554768e-05, small.FromString("-0°00'05.0\""), 15);

            IDoubleFormatter signed = D(DoubleFormatTypes.DFT_SIGNED_ANGLE);
            Assert.Equal("+1°30'00\"", signed.ToString(Deg(1.5)).ToString());
            Assert.Equal("-1°30'00\"", signed.ToString(Deg(-1.5)).ToString());
            Assert.Equal(Deg(-1.5), signed.FromString("-1°30'00\""), 12);

            Assert.Equal("+720.0000°", D(DoubleFormatTypes.DFT_LARGE_ANGLE).ToString(4 * Math.PI).ToString());
            Assert.Equal("-1°00'00\"", D(DoubleFormatTypes.DFT_DECIMAL_SMALL_ANGLE).ToString(Deg(-1)).ToString());

            Units(AngleUnits.Grads, SurveyUnits.Meters);
            Assert.Equal("63.6620 gon", ha.ToString(1.0).ToString());
            Assert.Equal(Math.PI / 2, ha.FromString("100 gon"), 12);
            Assert.Equal(Math.PI / 2, ha.FromString("100"), 12);
            Assert.Equal("+800.0000 gon", D(DoubleFormatTypes.DFT_LARGE_ANGLE).ToString(4 * Math.PI).ToString());

            Units(AngleUnits.DecimalDegrees, SurveyUnits.Meters);
            Assert.Equal("57.2958°", ha.ToString(1.0).ToString());
            Assert.Equal(Deg(57.2958), ha.FromString("57.2958°"), 12);
        }

        [Fact]
        public void AzimuthAndBearing_FollowTheGridDirection_AndParseBack()
        {
            IDoubleFormatter azimuth = D(DoubleFormatTypes.DFT_AZIMUTH);
            IDoubleFormatter bearing = D(DoubleFormatTypes.DFT_BEARING);

            Assert.Equal("45°00'00\"", azimuth.ToString(Deg(45)).ToString());
            Assert.Equal("S45°00'00\"E", bearing.ToString(Deg(135)).ToString());
            Assert.Equal(Deg(135), bearing.FromString("S45°00'00\"E"), 12);
            Assert.Equal(Deg(135), azimuth.FromString("135°00'00\""), 12);
            Assert.Throws<FormatInvalidValueException>(() => azimuth.FromString("east"));

            // on a grid whose azimuths are reckoned from south, the shown azimuth turns by 180°
            Units(AngleUnits.Degrees, SurveyUnits.Meters, AzimuthFormats.Azimuth, GridCoordinate.SouthAzimuthGrid);
            Assert.Equal("225°00'00\"", azimuth.ToString(Deg(45)).ToString());
            Assert.Equal("N45°00'00\"W", bearing.ToString(Deg(135)).ToString());
            Assert.Equal(Deg(45), azimuth.FromString("225°00'00\""), 12);
            Assert.Equal(Deg(135), bearing.FromString("N45°00'00\"W"), 12);
            Assert.Equal(Deg(225), F.AdjustForGridDirection(Deg(45)), 12);
            Assert.Equal(Deg(45), F.UnadjustForGridDirection(Deg(225)), 12);

            // the azimuth formatter follows the azimuth format; grads use a 100 gon quadrant
            Units(AngleUnits.Grads, SurveyUnits.Meters, AzimuthFormats.Bearing);
            Assert.Equal("S50.0000 gonE", azimuth.ToString(Deg(135)).ToString());
            Assert.Equal(Deg(135), azimuth.FromString("S 50 gon E"), 12);

            Units(AngleUnits.Grads, SurveyUnits.Meters, AzimuthFormats.DecimalDegrees);
            Assert.Equal("135.0000°", azimuth.ToString(Deg(135)).ToString());
            Assert.Equal("135.00000°", D(DoubleFormatTypes.DFT_TRAVERSE_AZIMUTH).ToString(Deg(135)).ToString());
            Assert.Equal("150.0000 gon", D(DoubleFormatTypes.DFT_DECIMAL_AZIMUTH).ToString(Deg(135)).ToString());
            Assert.Throws<NotSupportedException>(() => D(DoubleFormatTypes.DFT_TRAVERSE_AZIMUTH).FromString("1"));
            Assert.Throws<NotSupportedException>(() => D(DoubleFormatTypes.DFT_DECIMAL_AZIMUTH).FromString("1"));
        }
    }
}
