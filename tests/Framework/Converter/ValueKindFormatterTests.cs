using System;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.WorkflowArgs;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Framework.Converter
{
    public class ValueKindFormatterTests : FormatterTestBase
    {
        [Fact]
        public void Station_FormatsInEachStationFormat_AndParsesBack()
        {
            IDoubleFormatter f = F.GetDoubleFormatter(DoubleFormatTypes.DFT_STATION, null, StationFormats.Sta1000);
            Assert.Equal("1+234.500", f.ToString(1234.5).ToString());
            Assert.Equal("-0+012.345", f.ToString(-12.345).ToString());
            Assert.Equal(1234.5, f.FromString("1+234.5"), 9);
            Assert.Equal(-12.345, f.FromString("-0+012.345"), 9);
            Assert.Equal(77.0, f.FromString("77"), 9);
            Assert.Throws<FormatInvalidValueException>(() => f.FromString("1+1234"));

            f = F.GetDoubleFormatter(DoubleFormatTypes.DFT_STATION, null, StationFormats.Sta100);
            Assert.Equal("12+34.500", f.ToString(1234.5).ToString());
            Assert.Equal("1+00.000", f.ToString(99.9999).ToString());
            Assert.Equal(1234.5, f.FromString("12+34.5"), 9);

            f = F.GetDoubleFormatter(DoubleFormatTypes.DFT_STATION, null, StationFormats.Plain);
            Assert.Equal("1234.500", f.ToString(1234.5).ToString());

            Units(AngleUnits.Degrees, SurveyUnits.InternationalFeet);
            f = F.GetDoubleFormatter(DoubleFormatTypes.DFT_STATION, null, StationFormats.Sta100);
            Assert.Equal("10+00.000", f.ToString(304.8).ToString());
            Assert.Equal(304.8, f.FromString("10+00"), 9);
        }

        [Fact]
        public void GradeAndRiseRun_FormatAndParse()
        {
            IDoubleFormatter grade = D(DoubleFormatTypes.DFT_GRADE);
            Assert.Equal("2.5%", grade.ToString(0.025).ToString());
            Assert.Equal("-2%", grade.ToString(-0.02).ToString());
            Assert.Equal("2.500%", grade.ToString(0.025, false, true, 3).ToString());
            Assert.Equal("0.025", grade.ToString(0.025, false, false, 3).ToString());
            Assert.Equal(0.025, grade.FromString("2.5%"), 12);
            Assert.Equal(-0.025, grade.FromString("-2.5"), 12);
            Assert.Equal(0.025, grade.FromString("1:40"), 12);
            Assert.Throws<FormatInvalidValueException>(() => grade.FromString("steep"));

            Assert.Equal("1:50.00", D(DoubleFormatTypes.DFT_RISE2RUN).ToString(0.02).ToString());
            Assert.Equal("-50.0:1", D(DoubleFormatTypes.DFT_RUN2RISE).ToString(-0.02, 1).ToString());
            Assert.Equal(-9.99e27, D(DoubleFormatTypes.DFT_RISE2RUN).FromString("1:50"));
        }

        [Fact]
        public void LatitudeAndLongitude_ShowTheHemisphereLetter_AndParseItBack()
        {
            IDoubleFormatter lat = D(DoubleFormatTypes.DFT_LATITUDE);
            IDoubleFormatter lon = D(DoubleFormatTypes.DFT_LONGITUDE);

            Assert.Equal("33°30'00.00000\" S", lat.ToString(Deg(-33.5)).ToString());
            Assert.Equal("151°15'36.00000\" E", lon.ToString(Deg(151.26)).ToString());
            Assert.Equal("0°00'01.80000\" W", lon.ToString(Deg(-0.0005)).ToString());

            Assert.Equal(Deg(-33.5), lat.FromString("33°30'00.00000\" S"), 12);
            Assert.Equal(Deg(-33.5), lat.FromString("S33.5"), 12);
            Assert.Equal(Deg(33.5), lat.FromString("N 33 30"), 12);
            Assert.Equal(Deg(151.26), lon.FromString("151°15'36.00000\" E"), 12);
            Assert.Equal(Deg(-151.26), lon.FromString("W151.26"), 12);
        }

        [Fact]
        public void AreaVolumePressureTemperatureAndDuration_FormatInUserUnits_AndParse()
        {
            Assert.Equal("1,500.000 m²", D(DoubleFormatTypes.DFT_AREA).ToString(1500.0).ToString());
            Assert.Equal("100.000 m³", D(DoubleFormatTypes.DFT_VOLUME).ToString(100.0).ToString());
            Assert.Equal(1500.0, D(DoubleFormatTypes.DFT_AREA).FromString("1,500.000"), 9);
            Assert.Throws<FormatInvalidValueException>(() => D(DoubleFormatTypes.DFT_VOLUME).FromString("100 m³"));
            Units(AngleUnits.Degrees, SurveyUnits.InternationalFeet);
            Assert.Equal("16,145.866 ft²", D(DoubleFormatTypes.DFT_AREA).ToString(1500.0).ToString());
            Assert.Equal("130.795 cu yd", D(DoubleFormatTypes.DFT_VOLUME).ToString(100.0).ToString());

            IDoubleFormatter pressure = D(DoubleFormatTypes.DFT_PRESSURE);
            Assert.Equal("1,013.3 hPa", pressure.ToString(1013.25).ToString());
            Assert.Equal(1013.25, pressure.FromString("1013.25 hPa"), 9);
            F.ChangePressureUnit(PressureUnits.InchMercury);
            Assert.Equal("29.92 inHg", pressure.ToString(1013.25).ToString());
            Assert.Equal(29.92 * 33.8638866667, pressure.FromString("29.92"), 6);
            Assert.Throws<FormatInvalidValueException>(() => pressure.FromString("29.92 hPa"));
            F.ChangePressureUnit(PressureUnits.MilliMeterMercury);
            Assert.Equal("760.0 mmHg", pressure.ToString(1013.25).ToString());
            F.ChangePressureUnit(PressureUnits.PSI);
            Assert.Equal("14.70 psi", pressure.ToString(1013.25).ToString());

            IDoubleFormatter temperature = D(DoubleFormatTypes.DFT_TEMPERATURE);
            Assert.Equal("20.0 °C", temperature.ToString(20.0).ToString());
            F.ChangeTemperatureUnit(TemperatureUnits.Fahrenheit);
            Assert.Equal("68.0 °F", temperature.ToString(20.0).ToString());
            Assert.Equal(-40.0, temperature.FromString("-40 °F"), 9);
            Assert.Equal(20.0, temperature.FromString("68"), 9);
            Assert.Throws<FormatInvalidValueException>(() => temperature.FromString("warm"));

            IDoubleFormatter duration = D(DoubleFormatTypes.DFT_TIME_DURATION);
            Assert.Equal("1 h 02 min", duration.ToString(3725.0).ToString());
            Assert.Equal("1:02:05", duration.ToString(3725.0, false, false).ToString());
            Assert.Equal("3725", duration.ToString(3725.0, true).ToString());
            Assert.Equal(3725.0, duration.FromString("3725"), 9);
        }

        [Fact]
        public void DatesAndTimes_FormatLongAndShort_AndParseBack()
        {
            DateTime when = new DateTime(2026, 3, 14, 13, 45, 30);

            IDateTimeFormatter longDate = F.GetDateFormatter(DateFormatTypes.Long);
            IDateTimeFormatter shortDate = F.GetDateFormatter(DateFormatTypes.Short);
            Assert.Equal("Saturday, March 14, 2026", longDate.ToString(when).ToString());
            Assert.Equal("3/14/2026", shortDate.ToString(when).ToString());
            Assert.Equal(when.Date, longDate.FromString("Saturday, March 14, 2026"));
            Assert.Equal(when.Date, shortDate.FromString("3/14/2026"));
            Assert.Equal(DateTime.MinValue, shortDate.FromString("the ides of March"));

            IDateTimeFormatter longTime = F.GetTimeFormatter(TimeFormatTypes.Long);
            IDateTimeFormatter shortTime = F.GetTimeFormatter(TimeFormatTypes.Short);
            Assert.Equal("1:45:30 PM", longTime.ToString(when).ToString());
            Assert.Equal("1:45 PM", shortTime.ToString(when).ToString());
            Assert.Equal(when.TimeOfDay, longTime.FromString("1:45:30 PM").TimeOfDay);
            Assert.Equal(new TimeSpan(13, 45, 0), shortTime.FromString("1:45 PM").TimeOfDay);
            Assert.Equal(DateTime.MinValue, longTime.FromString("teatime"));
        }

        [Fact]
        public void RoadName_ShowsTheSubgrade_AndIsCutAtItsSign()
        {
            IStringFormatter f = F.GetStringFormatter(StringFormatTypes.SFT_ROAD_NAME);
            double before = StakeoutRoadSettingWorkflowArgs.RoadSubgrade.DoubleValue;
            try
            {
                StakeoutRoadSettingWorkflowArgs.RoadSubgrade.SetDoubleValue(0.15);
                Assert.Equal("(Main+0.150)", f.ToString(Brimeto.Notelib.NLSmartString.FromFixedText("Main")).ToString());
                StakeoutRoadSettingWorkflowArgs.RoadSubgrade.SetDoubleValue(-0.15);
                Assert.Equal("(Main-0.150)", f.ToString(Brimeto.Notelib.NLSmartString.FromFixedText("Main")).ToString());
                StakeoutRoadSettingWorkflowArgs.RoadSubgrade.SetDoubleValue(0.0);
                Assert.Equal("Main", f.ToString(Brimeto.Notelib.NLSmartString.FromFixedText("Main")).ToString());
            }
            finally
            {
                StakeoutRoadSettingWorkflowArgs.RoadSubgrade.SetDoubleValue(before);
            }

            Assert.Equal("Main", f.FromString("Main+0.150"));
            Assert.Equal("Main", f.FromString("Main-0.150"));
            Assert.Equal("Main", f.FromString("Main"));
        }

        [Fact]
        public void Bool_IsWrittenInLowerCase_AndParsed()
        {
            IBoolFormatter b = F.GetBooleanFormatter(BoolFormatTypes.BFT_SIMPLE);
            Assert.Equal("true", b.ToString(true).ToString());
            Assert.True(b.FromString("True"));
            Assert.Throws<FormatException>(() => b.FromString("yes"));
        }
    }
}
