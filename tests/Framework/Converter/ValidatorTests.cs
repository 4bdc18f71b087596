/*
 * Checks the min and range validators and their error texts, and formatters that wrap a validator
 * and throw FormatParseException with the limits shown in user units. It also checks the string
 * validators for numbers and stations, whose HasError follows the most recent Validate.
 */
using Brimeto.Notelib;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Framework.Converter;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Framework.Converter
{
    public class ValidatorTests : FormatterTestBase
    {
        [Fact]
        public void MinAndMinMaxValidators_AcceptAndRefuseWithTheirTexts()
        {
            NLSmartString error;

            // Without the extra argument the minimum is inclusive, so 1 passes.
            MinValidator<int> atLeast = new MinValidator<int>(1);
            Assert.True(atLeast.IsValid(1, out error));
            // A value that passes leaves the error null.
            Assert.Null(error);
            Assert.False(atLeast.IsValid(0, out error));
            Assert.Equal("The value must be at least 1", error.ToString());

            // False makes the bound strict, and the text "zero" replaces the number in the
            // message.
            MinValidator<double> moreThan = new MinValidator<double>(0.0, false, NLSmartString.FromFixedText("zero"));
            Assert.True(moreThan.IsValid(0.001, out error));
            Assert.False(moreThan.IsValid(0.0, out error));
            Assert.Equal("The value must be more than zero", error.ToString());

            // Both ends are inclusive: 1 and 10 pass, while 0 and 11 fail.
            MinMaxValidator<int> range = new MinMaxValidator<int>(1, 10);
            Assert.True(range.IsValid(1, out error));
            Assert.True(range.IsValid(10, out error));
            Assert.False(range.IsValid(11, out error));
            Assert.Equal("The value must be between 1 and 10", error.ToString());
            Assert.False(range.IsValid(0, out error));
        }

        [Fact]
        public void ValidatingFormatters_ThrowFormatParseException_WithTheLimitsInUserUnits()
        {
            // The validator's limits are in meters, the formatter's base unit.
            IDoubleFormatter f = F.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE, new MinMaxValidator<double>(0.0, 10.0));

            Assert.Equal(2.5, f.FromString("2.5"), 9);
            Assert.Equal("2.500 m", f.ToString(2.5).ToString());
            // A well-formed value outside the range throws FormatParseException, which is kept
            // apart from the FormatInvalidValueException for text that does not parse.
            FormatParseException e = Assert.Throws<FormatParseException>(() => f.FromString("12"));
            Assert.Equal("The value must be between 0.000 m and 10.000 m", e.SmartMessage.ToString());
            Assert.Throws<FormatInvalidValueException>(() => f.FromString("twelve"));

            Units(AngleUnits.Degrees, SurveyUnits.InternationalFeet);
            // 40 ft is 12.192 m and above the limit; the 10 m limit is shown as 32.808 ft.
            e = Assert.Throws<FormatParseException>(() => f.FromString("40"));
            Assert.Equal("The value must be between 0.000 ft and 32.808 ft", e.SmartMessage.ToString());

            // The int formatter wraps its validator the same way: bad text and a value out of
            // range throw different exceptions.
            IIntFormatter i = F.GetIntFormatter(IntFormatTypes.IFT_SIMPLE, new MinValidator<int>(1));
            Assert.Equal(3, i.FromString("3"));
            e = Assert.Throws<FormatParseException>(() => i.FromString("0"));
            Assert.Equal("The value must be at least 1", e.SmartMessage.ToString());
            Assert.Throws<FormatInvalidValueException>(() => i.FromString("x"));
        }

        [Fact]
        public void DataValidators_CheckNumbersAndStations_AndReportTheError()
        {
            IDataValidation simple = Validators.Instance.GetDoubleValidator(DoubleValidateTypes.DVT_SIMPLE);
            Assert.True(simple.Validate("12.5"));
            Assert.False(simple.HasError);
            // "12,5,x" is not a number, so Validate fails and HasError becomes true.
            Assert.False(simple.Validate("12,5,x"));
            Assert.True(simple.HasError);

            IDataValidation station = Validators.Instance.GetDoubleValidator(DoubleValidateTypes.DVT_STATION);
            // The station format must be set before the check, since it decides which text counts
            // as a station.
            station.Units = StationFormats.Sta1000;
            Assert.True(station.Validate("1+234.5"));
            Assert.False(station.HasError);
            // "1+2345" is refused where "1+234.5" was accepted, and HasError now reports that
            // failure.
            Assert.False(station.Validate("1+2345"));
            Assert.True(station.HasError);
        }
    }
}
