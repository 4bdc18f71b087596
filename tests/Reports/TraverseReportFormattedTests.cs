/*
 * Builds a traverse report from fixed figures, with angles in radians and lengths in meters, wraps
 * it in the formatted view with the shared formatters, and checks every section as text. The
 * constructor sets en-US culture and degrees and meters. Dispose sets those units again and
 * restores the culture. The expected strings pin the rounding: distances to three decimals with a
 * group separator, azimuths to tenths of a second, misclosure angles to whole seconds and
 * precision ratios to whole numbers. The formatted view keeps the raw report and its point lists
 * by reference.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Reports
{
    public class TraverseReportFormattedTests : IDisposable
    {
        /// <summary>
        /// Holds the thread's culture from before the test so that Dispose can put it back.
        /// </summary>
        private readonly CultureInfo m_culture;

        public TraverseReportFormattedTests()
        {
            m_culture = Thread.CurrentThread.CurrentCulture;
            // en-US fixes the decimal point and comma separator that the expected strings use, as
            // in "1,234.568 m".
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            // Formatters.Instance is shared by every test, so the units must be set here instead
            // of assumed.
            Formatters.Instance.ChangeUnits(AngleUnits.Degrees, SurveyUnits.Meters, AzimuthFormats.Azimuth, GridCoordinate.Grid);
        }

        public void Dispose()
        {
            // Setting the units again leaves the shared formatter in degrees and meters, whatever
            // a test changed.
            Formatters.Instance.ChangeUnits(AngleUnits.Degrees, SurveyUnits.Meters, AzimuthFormats.Azimuth, GridCoordinate.Grid);
            Thread.CurrentThread.CurrentCulture = m_culture;
        }

        /// <summary>
        /// Converts degrees to radians; for example, Deg(90) is π/2, about 1.5708, which is
        /// formatted back as 90°00'00.0".
        /// </summary>
        private static double Deg(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        /// <summary>
        /// Builds one station's four sub-reports from a base distance and azimuth. The other
        /// distances are offset by a millimetre or two, and the coordinates and vertical figures
        /// are the same for every station. For T1, 617.3178 becomes "617.318 m", and an azimuth
        /// adjustment of -5 seconds prints as "-0°00'05\"".
        /// </summary>
        private static StationReport Station(string name, double distance, double azimuth)
        {
            return new StationReport
            {
                m_ReducedHDReport = new StationReportReducedHorizontalDistance
                {
                    stationName = name, reverseDistanceHz = distance + 0.002, forwardComponentHz = distance,
                    forwardDifferencefromMeanHz = -0.001, reciprocalComponentHz = distance + 0.002,
                    reciprocalDifferencefromMeanHz = 0.001, meanedForwardDistanceHz = distance + 0.001
                },
                m_HAdjustment = new StationReportHorizontalAdjustment
                {
                    FromStationName = name, AzimuthAdjusted = Deg(-5.0 / 3600), AdjustedAzimuth = azimuth,
                    EastingAdjustment = 0.004, AdjustedEasting = 1000.25, NorthingAdjustment = -0.003, AdjustedNorthing = 2000.5
                },
                m_ReducedVDReport = new StationReportReducedVerticalDistance
                {
                    stationName = name, reverseDistanceVt = -1.25, forwardComponentVt = 1.248, forwardDifferencefromMeanVt = -0.001,
                    reciprocalComponentVt = 1.25, reciprocalDifferencefromMeanVt = 0.001, meanedForwardDistanceVt = 1.249
                },
                m_VAdjustment = new StationReportVerticalAdjustment { FromStationName = name, verticalAdjustment = -0.002, adjustedVertical = 101.5 }
            };
        }

        /// <summary>
        /// Assembles the header, the three misclosure stages, two stations (CP1 and T1) and the
        /// point lists into the raw report.
        /// </summary>
        private static TraverseReport Report()
        {
            TraverseReportHeader header = new TraverseReportHeader
            {
                AdjustmentDate = new DateTime(2026, 3, 4), AdjustmentType = TraverseAdjustType.Compass,
                AngularDistribution = TraverseErrorDistributionMethod.EqualProportions,
                VerticalDistribution = TraverseErrorDistributionMethod.ProportionalToDistance,
                Stations = new List<string> { "CP1", "T1", "CP2" }, StartingPointId = "CP1", BacksightPointId = "BS",
                BacksightAzimuth = Deg(90), EndPointId = "CP2", ForesightPointId = "FS", ForesightAzimuth = Deg(180)
            };
            // A 10-second misclosure prints as "0°00'10\"" and a length of 1234.5678 prints as
            // "1,234.568 m". The ratios round to the nearest whole number: 82304.4 gives "82304"
            // and 308641.6 gives "308642".
            TraverseReportBeforeAdjustment before = new TraverseReportBeforeAdjustment
            {
                AngularMisclosureBefore = Deg(10.0 / 3600), EastingMisclosureBefore = 0.012, NorthingMisclosureBefore = -0.009,
                VerticalMisclosureBefore = 0.004, HorizontalMisclosureBefore = 0.015, TraverseLength = 1234.5678,
                HorizontalPrecisionBefore = 82304.4, VerticalPrecisionBefore = 308641.6
            };
            // After the angular adjustment, 0.0128 prints as "0.013 m" and 96450.7 rounds up to
            // "96451".
            TraverseReportAfterAngularAdjustment mid = new TraverseReportAfterAngularAdjustment
            {
                AngularMisclosureMid = 0, EastingMisclosureMid = 0.01, NorthingMisclosureMid = -0.008, VerticalMisclosureMid = 0.004,
                HorizontalMisclosureMid = 0.0128, HorizontalPrecisionMid = 96450.7, VerticalPrecisionMid = 308641.6
            };
            TraverseReportAfterDistanceAdjustment final = new TraverseReportAfterDistanceAdjustment
            {
                EastingMisclosureFinal = 0, NorthingMisclosureFinal = 0, VerticalMisclosureFinal = 0
            };
            // The fixed list holds CP1 only.
            List<TraverseResultPoint> fixedPoints = new List<TraverseResultPoint> { new TraverseResultPoint("CP1", "ctrl", 1000, 2000, 100, true, false) };
            // The adjusted list copies the fixed list and then adds T1, so it holds two points.
            List<TraverseResultPoint> adjusted = new List<TraverseResultPoint>(fixedPoints) { new TraverseResultPoint("T1", "trav", 1000.25, 2000.5, 101.5, false, true) };
            return new TraverseReport(header, before, mid, final, new List<StationReport> { Station("CP1", 617.25, Deg(45)), Station("T1", 617.3178, Deg(135)) }, fixedPoints, adjusted);
        }

        [Fact]
        public void Report_IsFormattedInTheCurrentUnits()
        {
            TraverseReport raw = Report();

            TraverseReport_Formatted report = new TraverseReport_Formatted(Formatters.Instance, raw);

            // The formatted report keeps the same raw instance instead of a copy.
            Assert.Same(raw, report.RawReport);
            Assert.Equal(new[] { "CP1", "T1", "CP2" }, report.Header.Stations);
            Assert.Equal(TraverseAdjustType.Compass, report.Header.AdjustmentType);
            Assert.Equal("BS", report.Header.BacksightPointId);
            // Azimuths carry tenths of a second, while the misclosure angles checked below stop at
            // whole seconds.
            Assert.Equal("90°00'00.0\"", report.Header.BacksightAzimuth.ToString());
            Assert.Equal("180°00'00.0\"", report.Header.ForesightAzimuth.ToString());

            Assert.Equal("0°00'10\"", report.BeforeAdjustment.AngularMisclosureBefore.ToString());
            Assert.Equal("0.012 m", report.BeforeAdjustment.EastingMisclosureBefore.ToString());
            Assert.Equal("-0.009 m", report.BeforeAdjustment.NorthingMisclosureBefore.ToString());
            Assert.Equal("0.004 m", report.BeforeAdjustment.VerticalMisclosureBefore.ToString());
            Assert.Equal("1,234.568 m", report.BeforeAdjustment.TraverseLength.ToString());
            Assert.Equal("82304", report.BeforeAdjustment.HorizontalPrecisionBefore.ToString());
            Assert.Equal("308642", report.BeforeAdjustment.VerticalPrecisionBefore.ToString());

            Assert.Equal("0°00'00\"", report.AfterAngularAdjustment.AngularMisclosureMid.ToString());
            Assert.Equal("0.013 m", report.AfterAngularAdjustment.HorizontalMisclosureMid.ToString());
            Assert.Equal("96451", report.AfterAngularAdjustment.HorizontalPrecisionMid.ToString());
            Assert.Equal("0.000 m", report.AfterDistanceAdjustment.EastingMisclosureFinal.ToString());

            // Stations keep their input order, so index 1 is T1.
            StationReport_Formatted[] stations = report.StationReports.ToArray();
            Assert.Equal(2, stations.Length);
            Assert.Equal("T1", stations[1].m_ReducedHDReport.stationName);
            Assert.Equal("617.318 m", stations[1].m_ReducedHDReport.forwardComponentHz.ToString());
            Assert.Equal("-0°00'05\"", stations[1].m_HAdjustment.AzimuthAdjusted.ToString());
            Assert.Equal("135°00'00.0\"", stations[1].m_HAdjustment.AdjustedAzimuth.ToString());
            Assert.Equal("-1.250 m", stations[1].m_ReducedVDReport.reverseDistanceVt.ToString());
            Assert.Equal("101.500 m", stations[1].m_VAdjustment.adjustedVertical.ToString());

            // The point lists are passed through unformatted, as the same list object.
            Assert.Same(raw.AdjustedPoints, report.AdjustedPoints);
            Assert.Single(report.FixedPoints);
        }
    }
}
