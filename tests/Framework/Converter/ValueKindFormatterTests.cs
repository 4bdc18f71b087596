/*
 * Builds formatters for grade, rise-to-run, run-to-rise, latitude, longitude and road-name values.
 * It checks the text each one writes and the value each parses back, including a parse that throws
 * FormatInvalidValueException. The road-name formatter reads the static subgrade setting, so its
 * test changes that setting and restores it afterwards.
 */
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.WorkflowArgs;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Framework.Converter
{
    public class ValueKindFormatterTests : FormatterTestBase
    {
        [Fact]
        public void GradeAndRiseRun_FormatAndParse()
        {
            IDoubleFormatter grade = D(DoubleFormatTypes.DFT_GRADE);
            // Grades are held as ratios and written as percent with trailing zeros dropped: 0.025
            // is written as 2.5%.
            Assert.Equal("2.5%", grade.ToString(0.025).ToString());
            Assert.Equal("-2%", grade.ToString(-0.02).ToString());
            // With the third argument true, the ratio is scaled to percent and written with the
            // three decimals asked for; with it false, the raw ratio 0.025 is written.
            Assert.Equal("2.500%", grade.ToString(0.025, false, true, 3).ToString());
            Assert.Equal("0.025", grade.ToString(0.025, false, false, 3).ToString());
            Assert.Equal(0.025, grade.FromString("2.5%"), 12);
            // A bare number is still read as percent, and a ratio such as "1:40" is read as 1 / 40
            // = 0.025.
            Assert.Equal(-0.025, grade.FromString("-2.5"), 12);
            Assert.Equal(0.025, grade.FromString("1:40"), 12);
            Assert.Throws<FormatInvalidValueException>(() => grade.FromString("steep"));

            Assert.Equal("1:50.00", D(DoubleFormatTypes.DFT_RISE2RUN).ToString(0.02).ToString());
            // Run-to-rise inverts the grade, 1 / 0.02 = 50, keeps its sign and writes the one
            // decimal asked for.
            Assert.Equal("-50.0:1", D(DoubleFormatTypes.DFT_RUN2RISE).ToString(-0.02, 1).ToString());
            Assert.Equal(-9.99e27, D(DoubleFormatTypes.DFT_RISE2RUN).FromString("1:50"));
        }

        [Fact]
        public void LatitudeAndLongitude_TakeTheHemisphereLetterBeforeOrAfterTheDegrees()
        {
            // The parsers return radians, so the expected degrees are scaled by pi / 180; S and W
            // give negative values.
            double rad = System.Math.PI / 180.0;
            Assert.Equal(45.25 * rad, D(DoubleFormatTypes.DFT_LATITUDE).FromString("45.25N"), 12);
            Assert.Equal(-45.25 * rad, D(DoubleFormatTypes.DFT_LATITUDE).FromString("S45.25"), 12);
            Assert.Equal(-12.75 * rad, D(DoubleFormatTypes.DFT_LONGITUDE).FromString("12.75W"), 12);
        }

        [Fact]
        public void RoadName_ShowsTheSubgrade_AndIsCutAtItsSign()
        {
            IStringFormatter f = F.GetStringFormatter(StringFormatTypes.SFT_ROAD_NAME);
            // RoadSubgrade is shared static state, so it is saved here and written back in finally
            // so later tests see it unchanged.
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

            // Parsing cuts the name at the + or - that begins the subgrade; a name without one
            // comes back whole.
            Assert.Equal("Main", f.FromString("Main+0.150"));
            Assert.Equal("Main", f.FromString("Main-0.150"));
            Assert.Equal("Main", f.FromString("Main"));
        }
    }
}
