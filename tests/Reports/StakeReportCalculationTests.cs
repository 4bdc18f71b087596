using System;
using System.Globalization;
using System.Threading;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.WorkflowArgs;
using Brimeto.TELMELIX.Tests.Settings;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Reports
{
    /// <summary>
    /// The stake figures read the shared stakeout settings; each test sets the ones it uses
    /// (stake placement, bottom and top of stake 0.5 m, working stake length 3 m, interval 0.25 m).
    /// </summary>
    public class StakeReportCalculationTests : IDisposable
    {
        private const double Missing = -9.99e27;
        private readonly CultureInfo m_culture;
        private readonly WorkflowArgsQuickModifier m_settings;

        public StakeReportCalculationTests()
        {
            m_culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            Formatters.Instance.ChangeUnits(AngleUnits.Degrees, SurveyUnits.Meters, AzimuthFormats.Azimuth, GridCoordinate.Grid);
            TestProject.EnsureProjectPath();
            m_settings = new WorkflowArgsQuickModifier(new StakeoutSettingArgs());
            Stake(eStakePlacementType.stakePlacement_top, 0.5, 0.5);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = m_culture;
        }

        private void Stake(eStakePlacementType placement, double bottom, double top)
        {
            m_settings.SetIntValue(StakeoutSettingArgs.StakePlacement, (int)placement);
            m_settings.SetDoubleValue(StakeoutSettingArgs.BottomOfStake, bottom);
            m_settings.SetDoubleValue(StakeoutSettingArgs.TopOfStake, top);
            m_settings.SetDoubleValue(StakeoutSettingArgs.WorkingStakeLength, 3.0);
            m_settings.SetDoubleValue(StakeoutSettingArgs.CutFillInterval, 0.25);
        }

        private static double[] Compute(double measured, double design, double topOfStake)
        {
            double mark = 7, markOff = 7, markElev = 7;
            bool cut = false;
            StakeReportCalculation.ComputeStakeMarkingValues(measured, design, topOfStake, ref mark, ref markOff, ref cut, ref markElev);
            return new[] { mark, markOff, cut ? 1 : 0, markElev };
        }

        private static void Expect(double[] expected, double[] actual)
        {
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], actual[i], 9);
        }

        [Theory]
        // cut: 1.23 m from design up to the bottom of the stake rounds up to a 1.25 cut mark, 0.52 m above the ground
        [InlineData(100.73, 100.0, Missing, 1.25, 0.52, 1, 101.25)]
        // the same cut with a known top of stake: the mark is 0.75 m down from the top
        [InlineData(100.73, 100.0, 102.0, 1.25, 0.75, 1, 101.25)]
        // a mark lower than a working stake length under the top is taken from the stake's lowest point
        [InlineData(100.73, 100.0, 104.5, 1.5, 3.0, 1, 101.5)]
        // fill within the markable part of the stake: mark the grade itself, 1 m above the ground
        [InlineData(100.0, 101.0, Missing, 0.0, 1.0, 0, 101.0)]
        // the same with a top of stake: 1 m down from the top
        [InlineData(100.0, 101.0, 102.0, 0.0, 1.0, 0, 101.0)]
        // fill above the markable part: a 0.75 fill mark at 102.45, 2.45 m above the ground
        [InlineData(100.0, 103.2, Missing, 0.75, 2.45, 0, 102.45)]
        public void StakeMark_IsComputedForCutAndFill(double measured, double design, double top, double mark, double markOff, int cut, double markElev)
        {
            Expect(new[] { mark, markOff, cut, markElev }, Compute(measured, design, top));
        }

        [Fact]
        public void CutLandingOnAnIntervalAtDisplayPrecision_IsNotRoundedUp()
        {
            // with a 0.1 m interval, 100.2 + 0.5 - 100.0 is 7.000000000000028 intervals
            m_settings.SetDoubleValue(StakeoutSettingArgs.CutFillInterval, 0.1);

            Expect(new[] { 0.7, 0.5, 1, 100.7 }, Compute(100.2, 100.0, Missing));
        }

        [Fact]
        public void BottomPlacementWithoutTopOfStake_GivesOnlyTheMarkElevation()
        {
            Stake(eStakePlacementType.stakePlacement_bottom, 0.5, 0.5);

            Expect(new[] { 7, 7, 0, 100.0 }, Compute(100.73, 100.0, Missing));
            Expect(new[] { 1.25, 0.75, 1, 101.25 }, Compute(100.73, 100.0, 102.0));
        }

        [Theory]
        [InlineData(100.0, 100.0)]
        [InlineData(Missing, 100.0)]
        public void NoCutOrFill_MarksNothing(double measured, double design)
        {
            Expect(new[] { Missing, Missing, 0, Missing }, Compute(measured, design, Missing));
        }

        [Theory]
        [InlineData(0.6, true, true)]
        [InlineData(0.59, true, false)]
        [InlineData(2.61, true, false)]
        [InlineData(0.4, false, true)]
        [InlineData(0.39, false, false)]
        [InlineData(2.5, false, false)]
        public void StakeMarkOffset_MustLieOnTheWorkingPartOfTheStake(double offset, bool hasTop, bool valid)
        {
            Stake(eStakePlacementType.stakePlacement_top, 0.4, 0.6);

            Assert.Equal(valid, StakeReportCalculation.IsStakeMarkOffsetValid(offset, hasTop));
        }
    }
}
