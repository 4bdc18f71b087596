/*
 * Checks that the shared converters follow the units last set on the formatter, and that
 * Formatters maps colors to display names and JSON names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Framework.Converter;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Framework.Converter
{
    public class ConverterAndColorTests : FormatterTestBase
    {
        [Fact]
        public void Converters_ConvertMetersAndRadiansToUserUnitsAndBack()
        {
            // US survey feet make 1 m equal 3937/1200 ft, about 3.2808, and grads make a right
            // angle 100 gon.
            Units(AngleUnits.Grads, SurveyUnits.USFeet, AzimuthFormats.Azimuth, GridCoordinate.SouthAzimuthGrid);
            Converters c = Converters.Instance;

            Assert.Equal(3937.0 / 1200.0, (double)c.GetConverter(ConverterTypes.CT_METERS_TO_USER_UNITS).Convert(1.0), 12);
            Assert.Equal(1200.0 / 3937.0, (double)c.GetConverter(ConverterTypes.CT_USER_UNITS_TO_METERS).Convert(1.0), 12);
            Assert.Equal(100.0, (double)c.GetConverter(ConverterTypes.CT_RAD_TO_USER_ANGLE).Convert(Math.PI / 2), 12);
            // Under the south azimuth grid the azimuth of π/2 is turned by a half circle: 100 +
            // 200 = 300 gon.
            Assert.Equal(300.0, (double)c.GetConverter(ConverterTypes.CT_RAD_TO_USER_AZIMUTH).Convert(Math.PI / 2), 12);
            // A string input is not converted; the converter gives double.MinValue instead of
            // throwing.
            Assert.Equal(double.MinValue, c.GetConverter(ConverterTypes.CT_METERS_TO_USER_UNITS).Convert("1.0"));

            Units(AngleUnits.Degrees, SurveyUnits.InternationalFeet);
            // International feet: 3.048 m / 0.3048 = 10 ft.
            Assert.Equal(10.0, (double)c.GetConverter(ConverterTypes.CT_METERS_TO_USER_UNITS).Convert(3.048), 12);
            // The two-argument Units call resets the grid to Grid, so π/2 is a plain 90 degrees
            // again.
            Assert.Equal(90.0, (double)c.GetConverter(ConverterTypes.CT_RAD_TO_USER_AZIMUTH).Convert(Math.PI / 2), 12);
        }

        public static IEnumerable<object[]> Colors()
        {
            yield return new object[] { Color.Green, "Green", "Green" };
        }

        [Theory]
        [MemberData(nameof(Colors))]
        public void Colors_MapToTheirDisplayNameAndFromTheirJsonName(Color color, string jsonName, string displayName)
        {
            Assert.Equal(displayName, Formatters.ColorToDisplayString(color).ToString());
            Assert.Equal(color.ToArgb(), Formatters.JSONColorToColor(jsonName).ToArgb());
            // The lower-case JSON name resolves to the same color, so the lookup ignores case.
            Assert.Equal(color.ToArgb(), Formatters.JSONColorToColor(jsonName.ToLowerInvariant()).ToArgb());
        }

        [Fact]
        public void Colors_TransparentBlackIsBlack_UnknownColorsAndNamesAreNotNamed()
        {
            // ARGB 0 is transparent black, yet it is shown as "Black".
            Assert.Equal("Black", Formatters.ColorToDisplayString(Color.FromArgb(0)).ToString());
            // A color outside the named set falls back to Color.ToString.
            Assert.Equal(Color.Pink.ToString(), Formatters.ColorToDisplayString(Color.Pink).ToString());
            // An unknown JSON name throws KeyNotFoundException rather than giving a default color.
            Assert.Throws<KeyNotFoundException>(() => Formatters.JSONColorToColor("Pink"));
        }
    }
}
