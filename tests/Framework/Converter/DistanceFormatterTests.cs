using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Framework.Converter;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Framework.Converter
{
    public class DistanceFormatterTests : FormatterTestBase
    {
        private const double Value = 1234.5678;

        [Fact]
        public void HorizontalDistance_FormatsForDisplayAndEditInMetersAndFeet_AndParsesBack()
        {
            IDoubleFormatter f = D(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE);

            Assert.Equal("1,234.568 m", f.ToString(Value).ToString());
            Assert.Equal("1234.568 m", f.ToString(Value, true).ToString());
            Assert.Equal("1,234.568", f.ToString(Value, false, false).ToString());
            Assert.Equal(1234.568, f.FromString("1234.568 m"), 6);
            Assert.Equal(1234.568, f.FromString("1,234.568"), 6);

            Units(AngleUnits.Degrees, SurveyUnits.InternationalFeet);
            Assert.Equal("4,050.419 ft", f.ToString(Value).ToString());
            Assert.Equal("4050.419", f.ToString(Value, true, false).ToString());
            Assert.Equal(4050.419 * 0.3048, f.FromString("4050.419"), 6);
            Assert.Equal(4050.419 * 0.3048, f.FromString("4050.419 ft"), 6);

            Units(AngleUnits.Degrees, SurveyUnits.USFeet);
            Assert.Equal("4050.411 sft", f.ToString(Value, true).ToString());
            Assert.Equal(4050.411 * 1200.0 / 3937.0, f.FromString("4050.411"), 6);
        }

        [Theory]
        [InlineData("2 m", 2.0)]
        [InlineData("250 cm", 2.5)]
        [InlineData("1500 mm", 1.5)]
        [InlineData("10 ft", 3.048)]
        [InlineData("10'", 3.048)]
        [InlineData("12 in", 0.3048)]
        [InlineData("-3.5", -3.5 * 0.3048)]
        public void Distance_TypedWithAUnit_IsTakenInThatUnit_OtherwiseInUserUnits(string text, double meters)
        {
            Units(AngleUnits.Degrees, SurveyUnits.InternationalFeet);

            Assert.Equal(meters, D(DoubleFormatTypes.DFT_SLOPE_DISTANCE).FromString(text), 9);
        }

        [Theory]
        [InlineData(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE, "12 parsecs")]
        [InlineData(DoubleFormatTypes.DFT_ELEVATION, "")]
        [InlineData(DoubleFormatTypes.DFT_SIGNED_DISTANCE, "m")]
        [InlineData(DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE, "-0.5")]
        public void Distance_UnparsableOrRefusedText_ThrowsFormatInvalidValue(DoubleFormatTypes type, string text)
        {
            Assert.Throws<FormatInvalidValueException>(() => D(type).FromString(text));
        }

        [Fact]
        public void VerticalSignedAndPlaneElevation_KeepTheirRules()
        {
            Assert.Equal("-2.500 m", D(DoubleFormatTypes.DFT_VERTICAL_DISTANCE).ToString(-2.5).ToString());
            Assert.Equal(-0.5, D(DoubleFormatTypes.DFT_VERTICAL_DISTANCE).FromString("-0.5"), 9);
            Assert.Equal(-0.5, D(DoubleFormatTypes.DFT_PLANE_ELEVATION).FromString("-0.5"), 9);
            Assert.Equal(0.5, D(DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE).FromString("0.5"), 9);

            // a signed distance shows the sign of a positive value too, and parses it
            IDoubleFormatter signed = D(DoubleFormatTypes.DFT_SIGNED_DISTANCE);
            Assert.Equal("+1,234.568 m", signed.ToString(Value).ToString());
            Assert.Equal("-0.250 m", signed.ToString(-0.25).ToString());
            Assert.Equal(1234.568, signed.FromString("+1234.568 m"), 6);

            // the precision overload of the positive-only formatter is the raw number
            Assert.Equal("1234.57", D(DoubleFormatTypes.DFT_POSITIVE_VERTICAL_DISTANCE).ToString(Value, true, true, 2).ToString());
            // while the distance formatters convert and round
            Assert.Equal("1,234.6 m", D(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE).ToString(Value, 1).ToString());
        }

        [Fact]
        public void DoubleOrIntAndScaleBar_DropAllZeroDecimals()
        {
            Assert.Equal("12 m", D(DoubleFormatTypes.DFT_DOUBLE_OR_INT_HORIZONTAL_DISTANCE).ToString(12.0).ToString());
            Assert.Equal("500 m", D(DoubleFormatTypes.DFT_SCALEBAR).ToString(500.0).ToString());

            Assert.Equal("12", D(DoubleFormatTypes.DFT_DOUBLE_OR_INTEGER).ToString(12.0).ToString());
            Assert.Equal("12.2500", D(DoubleFormatTypes.DFT_DOUBLE_OR_INTEGER).ToString(12.25).ToString());
            Assert.Throws<FormatInvalidValueException>(() => D(DoubleFormatTypes.DFT_DOUBLE_OR_INTEGER).FromString("twelve"));
        }

        [Fact]
        public void Simple_FormatsWithFourDecimals_AndGivesTheMissingValueForBadText()
        {
            IDoubleFormatter f = D(DoubleFormatTypes.DFT_SIMPLE);

            Assert.Equal("1,234.5678", f.ToString(Value).ToString());
            Assert.Equal("1234.57", f.ToString(Value, true, true, 2, true).ToString());
            Assert.Equal(Value, f.FromString("1234.5678"), 9);
            Assert.Equal(-9.99e27, f.FromString("n/a"));
        }
    }
}
