/*
 * Checks the double formatters, which take meters and radians and show them in the current user
 * units with a unit suffix. It also covers parsing back, refused text, and the sign rules of the
 * signed and positive-only types.
 */
using System;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Framework.Converter;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Framework.Converter
{
    public class DistanceFormatterTests : FormatterTestBase
    {
        private const double Value = 1234.5678;

        [Fact]
        public void DistanceAndAngle_FormatInTheUserUnits_AndParseBack()
        {
            // Both formatters are fetched before the units change and still follow it, so a
            // formatter reads the units when it is called.
            IDoubleFormatter f = D(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE);
            IDoubleFormatter ha = D(DoubleFormatTypes.DFT_HA);

            Units(AngleUnits.Grads, SurveyUnits.InternationalFeet);
            // 1234.5678 m / 0.3048 is about 4050.4193 ft, shown with three decimals and a group
            // separator.
            Assert.Equal("4,050.419 ft", f.ToString(Value).ToString());
            Assert.Equal(4050.419 * 0.3048, f.FromString("4050.419 ft"), 6);
            // 1 rad is 200/π, about 63.6620 gon, shown with four decimals.
            Assert.Equal("63.6620 gon", ha.ToString(1.0).ToString());
            Assert.Equal(Math.PI / 2, ha.FromString("100 gon"), 12);
            // Text that is not a number throws FormatInvalidValueException.
            Assert.Throws<FormatInvalidValueException>(() => ha.FromString("east"));
        }

        [Theory]
        [InlineData("2 m", 2.0)]
        public void Distance_TypedWithAUnit_IsTakenInThatUnit(string text, double meters)
        {
            Units(AngleUnits.Degrees, SurveyUnits.InternationalFeet);

            // "2 m" is read as two meters even though the user unit is feet.
            Assert.Equal(meters, D(DoubleFormatTypes.DFT_SLOPE_DISTANCE).FromString(text), 9);
        }

        /// <summary>
        /// An unknown unit, empty text, a unit with no number, and a negative value for a
        /// positive-only type are all refused.
        /// </summary>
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
            // A vertical distance keeps its minus sign when shown.
            Assert.Equal("-2.500 m", D(DoubleFormatTypes.DFT_VERTICAL_DISTANCE).ToString(-2.5).ToString());
            Assert.Equal(-0.5, D(DoubleFormatTypes.DFT_VERTICAL_DISTANCE).FromString("-0.5"), 9);
            Assert.Equal(-0.5, D(DoubleFormatTypes.DFT_PLANE_ELEVATION).FromString("-0.5"), 9);
            // The positive-only type accepts 0.5 but refuses -0.5, as in the refused cases above.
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
    }
}
