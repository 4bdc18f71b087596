/*
 * Holds the raw results of a traverse adjustment and builds a display copy in which every number
 * becomes a string. TraverseReport bundles a header, three stage summaries (before adjustment,
 * after the angular step, after the distance step), one StationReport per station, and the fixed
 * and adjusted point lists. TraverseReport_Formatted takes a Formatters set and a TraverseReport,
 * picks one formatter per kind of quantity, and converts each field once inside its constructor.
 * After that the formatted strings do not follow changes to the raw report, except the two point
 * lists, which are read straight from the raw report on every access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.TELMELIX.Framework.Converter;
namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Per-station vertical result: a station name and two vertical values.
    /// TraverseReport_Formatted prints both doubles with the vertical-distance formatter.
    /// </summary>
    public class StationReportVerticalAdjustment
    {
        public String FromStationName { get; set; }
        public double verticalAdjustment { get; set; }      //vertical misclosure correction
        public double adjustedVertical { get; set; }
    };

    /// <summary>
    /// Groups the four per-station parts. TraverseReport_Formatted reads all four without null
    /// checks, so each must be set before a report is formatted.
    /// </summary>
    public class StationReport
    {
        public StationReportReducedHorizontalDistance m_ReducedHDReport { get; set; }
        public StationReportHorizontalAdjustment m_HAdjustment { get; set; }                 //horizontal misclosure correction
        public StationReportReducedVerticalDistance m_ReducedVDReport { get; set; }
        public StationReportVerticalAdjustment m_VAdjustment { get; set; }      //vertical misclosure correction
    }

    public class TraverseReport
    {
        /// <summary>
        /// Leaves every property null. A caller must fill Header, the three stage summaries and
        /// StationReports before passing the report to TraverseReport_Formatted, because that
        /// constructor dereferences each of them.
        /// </summary>
        public TraverseReport() { }
        /// <summary>
        /// Define the traverse report
        /// </summary>
        /// <param name="header">Header information</param>
        /// <param name="beforeAdjustment">Before adjustment information</param>
        /// <param name="afterAngularAdjustment">angular adjustment information</param>
        /// <param name="afterDistanceAdjustment">distance adjustment information</param>
        /// <param name="stationReportList">list of station report to be shown in station report</param>
        /// <param name="fixedPoints">List of fixed point</param>
        /// <param name="adjustedPoints">List of adjusted point including all the fixed point</param>
        public TraverseReport(TraverseReportHeader header,
                                      TraverseReportBeforeAdjustment beforeAdjustment,
                                      TraverseReportAfterAngularAdjustment afterAngularAdjustment,
                                      TraverseReportAfterDistanceAdjustment afterDistanceAdjustment,
                                      List<StationReport> stationReportList,
                                      List<TraverseResultPoint> fixedPoints,
                                      List<TraverseResultPoint> adjustedPoints)
        {
            // References are stored as given, with no copies. Later changes to the passed lists or
            // objects show up in this report.
            Header = header;
            BeforeAdjustment = beforeAdjustment;
            AfterAngularAdjustment = afterAngularAdjustment;
            AfterDistanceAdjustment = afterDistanceAdjustment;
            StationReports = stationReportList;
            FixedPoints = fixedPoints;
            AdjustedPoints = adjustedPoints;
        }
        public TraverseReportHeader Header { get; set; }
        public TraverseReportBeforeAdjustment BeforeAdjustment { get; set; }
        public TraverseReportAfterAngularAdjustment AfterAngularAdjustment { get; set; }
        public TraverseReportAfterDistanceAdjustment AfterDistanceAdjustment { get; set; }
        /// <summary>
        /// The formatted report keeps this order, one formatted entry per element.
        /// </summary>
        public List<StationReport> StationReports { get; set; }
        public List<TraverseResultPoint> FixedPoints { get; set; }
        public List<TraverseResultPoint> AdjustedPoints { get; set; }
    }

    /// <summary>
    /// Read-only view of a TraverseReport with every value already turned into a display string.
    /// All work happens in the constructor. The getters only return the stored results, apart from
    /// the point lists.
    /// </summary>
    public class TraverseReport_Formatted
    {
        /// <summary>
        /// Kept so RawReport can return it and the point lists can be read through it.
        /// </summary>
        private readonly TraverseReport report;
        private readonly TraverseReportHeader_Formatted header;
        private readonly TraverseReportBeforeAdjustment_Formatted beforeAdjustment;
        private readonly TraverseReportAfterAngularAdjustment_Formatted afterAngularAdjustment;
        private readonly TraverseReportAfterDistanceAdjustment_Formatted afterDistanceAdjustment;
        private readonly List<StationReport_Formatted> stationReports;

        public TraverseReport RawReport { get { return report; } }

        public TraverseReportHeader_Formatted Header { get { return header; } }
        public TraverseReportBeforeAdjustment_Formatted BeforeAdjustment { get { return beforeAdjustment; } }
        public TraverseReportAfterAngularAdjustment_Formatted AfterAngularAdjustment { get { return afterAngularAdjustment; } }
        public TraverseReportAfterDistanceAdjustment_Formatted AfterDistanceAdjustment { get { return afterDistanceAdjustment; } }
        /// <summary>
        /// Exposed only as a sequence, so callers of this type get no Add or Remove members for the
        /// formatted station list.
        /// </summary>
        public IEnumerable<StationReport_Formatted> StationReports { get { return stationReports; } }
        /// <summary>
        /// These points are neither copied nor formatted. Each access reads report.FixedPoints
        /// again, so the result follows later changes to that list or to that property.
        /// </summary>
        public IEnumerable<TraverseResultPoint> FixedPoints { get { return report.FixedPoints; } }
        public IEnumerable<TraverseResultPoint> AdjustedPoints { get { return report.AdjustedPoints; } }

        /// <summary>
        /// Define the traverse report
        /// </summary>
        /// <param name="formatters">Formatters used to format the values</param>
        /// <param name="report">Traverse Report to be formatted</param>
        public TraverseReport_Formatted(Formatters formatters, TraverseReport report)
        {
            this.report = report;
            // One formatter per kind of quantity. Horizontal distances and easting/northing values
            // use the first, vertical values the second, and angular misclosures and azimuth
            // corrections the small-angle one. Full azimuths use the azimuth one, and the
            // precision figures use the int formatter. Mixing these up would print values in the
            // wrong units or format.
            IDoubleFormatter doubleFormatter = formatters.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE);
            IDoubleFormatter vertdoubleFormatter = formatters.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE);
            IDoubleFormatter anglePseudoFormatter = formatters.GetDoubleFormatter(DoubleFormatTypes.DFT_DECIMAL_SMALL_ANGLE);
            IDoubleFormatter simpleDoubleFormatter = formatters.GetDoubleFormatter(DoubleFormatTypes.DFT_SIMPLE);
            IDoubleFormatter azimuthDoubleFormatter = formatters.GetDoubleFormatter(DoubleFormatTypes.DFT_TRAVERSE_AZIMUTH);
            IIntFormatter simpleIntFormatter = formatters.GetIntFormatter(IntFormatTypes.IFT_SIMPLE);

            // Ids, dates and distribution settings are copied unchanged, and only the two azimuths
            // pass through a formatter. Stations.ToArray() takes a snapshot, so later edits to the
            // raw station collection do not change the formatted header. The call throws if
            // Stations is null.
            this.header = new TraverseReportHeader_Formatted()
            {
                AdjustmentDate = report.Header.AdjustmentDate,
                AdjustmentType = report.Header.AdjustmentType,
                AngularDistribution = report.Header.AngularDistribution,
                VerticalDistribution = report.Header.VerticalDistribution,
                Stations = report.Header.Stations.ToArray(),
                StartingPointId = report.Header.StartingPointId,
                BacksightPointId = report.Header.BacksightPointId,
                BacksightAzimuth = azimuthDoubleFormatter.ToString(report.Header.BacksightAzimuth),
                EndPointId = report.Header.EndPointId,
                ForesightPointId = report.Header.ForesightPointId,
                ForesightAzimuth = azimuthDoubleFormatter.ToString(report.Header.ForesightAzimuth)
            };

            // Precision values are rounded and then cast to int. Math.Round defaults to
            // round-half-to-even, so 2500.5 gives 2500 and 2501.5 gives 2502. The rounded value
            // must fit in an int. Traverse length counts as a horizontal distance here.
            this.beforeAdjustment = new TraverseReportBeforeAdjustment_Formatted()
            {
                AngularMisclosureBefore = anglePseudoFormatter.ToString(report.BeforeAdjustment.AngularMisclosureBefore),
                EastingMisclosureBefore = doubleFormatter.ToString(report.BeforeAdjustment.EastingMisclosureBefore),
                NorthingMisclosureBefore = doubleFormatter.ToString(report.BeforeAdjustment.NorthingMisclosureBefore),
                VerticalMisclosureBefore = vertdoubleFormatter.ToString(report.BeforeAdjustment.VerticalMisclosureBefore),
                HorizontalMisclosureBefore = doubleFormatter.ToString(report.BeforeAdjustment.HorizontalMisclosureBefore),
                TraverseLength = doubleFormatter.ToString(report.BeforeAdjustment.TraverseLength),

                HorizontalPrecisionBefore = simpleIntFormatter.ToString((int)Math.Round(report.BeforeAdjustment.HorizontalPrecisionBefore)),
                VerticalPrecisionBefore = simpleIntFormatter.ToString((int)Math.Round(report.BeforeAdjustment.VerticalPrecisionBefore))
            };

            // Same mapping as the before-adjustment stage, but this stage has no traverse length.
            this.afterAngularAdjustment = new TraverseReportAfterAngularAdjustment_Formatted()
            {
                AngularMisclosureMid = anglePseudoFormatter.ToString(report.AfterAngularAdjustment.AngularMisclosureMid),
                EastingMisclosureMid = doubleFormatter.ToString(report.AfterAngularAdjustment.EastingMisclosureMid),
                NorthingMisclosureMid = doubleFormatter.ToString(report.AfterAngularAdjustment.NorthingMisclosureMid),
                VerticalMisclosureMid = vertdoubleFormatter.ToString(report.AfterAngularAdjustment.VerticalMisclosureMid),
                HorizontalMisclosureMid = doubleFormatter.ToString(report.AfterAngularAdjustment.HorizontalMisclosureMid),

                HorizontalPrecisionMid = simpleIntFormatter.ToString((int)Math.Round(report.AfterAngularAdjustment.HorizontalPrecisionMid)),
                VerticalPrecisionMid = simpleIntFormatter.ToString((int)Math.Round(report.AfterAngularAdjustment.VerticalPrecisionMid))
            };

            // The final stage carries only easting, northing and vertical misclosures. There are
            // no angular, horizontal or precision figures to format here.
            this.afterDistanceAdjustment = new TraverseReportAfterDistanceAdjustment_Formatted()
            {
                EastingMisclosureFinal = doubleFormatter.ToString(report.AfterDistanceAdjustment.EastingMisclosureFinal),
                NorthingMisclosureFinal = doubleFormatter.ToString(report.AfterDistanceAdjustment.NorthingMisclosureFinal),
                VerticalMisclosureFinal = vertdoubleFormatter.ToString(report.AfterDistanceAdjustment.VerticalMisclosureFinal)
            };

            // Built fresh from report.StationReports in the same order. An empty raw list gives an
            // empty formatted list, and a null one throws at the foreach.
            stationReports = new List<StationReport_Formatted>();
            foreach (StationReport s in report.StationReports)
            {
                // Station name is copied as-is, and every horizontal distance figure uses the
                // horizontal-distance formatter.
                StationReportReducedHorizontalDistance_Formatted reducedHDReport_Formatted = new StationReportReducedHorizontalDistance_Formatted()
                {
                    stationName = s.m_ReducedHDReport.stationName,
                    reverseDistanceHz = doubleFormatter.ToString(s.m_ReducedHDReport.reverseDistanceHz),
                    forwardComponentHz = doubleFormatter.ToString(s.m_ReducedHDReport.forwardComponentHz),
                    forwardDifferencefromMeanHz = doubleFormatter.ToString(s.m_ReducedHDReport.forwardDifferencefromMeanHz),
                    reciprocalComponentHz = doubleFormatter.ToString(s.m_ReducedHDReport.reciprocalComponentHz),
                    reciprocalDifferencefromMeanHz = doubleFormatter.ToString(s.m_ReducedHDReport.reciprocalDifferencefromMeanHz),
                    meanedForwardDistanceHz = doubleFormatter.ToString(s.m_ReducedHDReport.meanedForwardDistanceHz)
                };

                // AzimuthAdjusted goes through the small-angle formatter while AdjustedAzimuth
                // goes through the azimuth formatter. The names are alike but the formats differ,
                // so they must not be swapped. Easting and northing values, both corrections and
                // adjusted coordinates, use the horizontal-distance formatter.
                StationReportHorizontalAdjustment_Formatted hAdjustment_Formatted = new StationReportHorizontalAdjustment_Formatted()
                {
                    FromStationName = s.m_HAdjustment.FromStationName,
                    AzimuthAdjusted = anglePseudoFormatter.ToString(s.m_HAdjustment.AzimuthAdjusted),
                    AdjustedAzimuth = azimuthDoubleFormatter.ToString(s.m_HAdjustment.AdjustedAzimuth),
                    EastingAdjustment = doubleFormatter.ToString(s.m_HAdjustment.EastingAdjustment),
                    AdjustedEasting = doubleFormatter.ToString(s.m_HAdjustment.AdjustedEasting),
                    NorthingAdjustment = doubleFormatter.ToString(s.m_HAdjustment.NorthingAdjustment),
                    AdjustedNorthing = doubleFormatter.ToString(s.m_HAdjustment.AdjustedNorthing)
                };

                // Vertical counterpart of the horizontal block above: the name is copied and every
                // figure uses the vertical-distance formatter.
                StationReportReducedVerticalDistance_Formatted reducedVDReport_Formatted = new StationReportReducedVerticalDistance_Formatted()
                {
                    stationName = s.m_ReducedVDReport.stationName,
                    reverseDistanceVt = vertdoubleFormatter.ToString(s.m_ReducedVDReport.reverseDistanceVt),
                    forwardComponentVt = vertdoubleFormatter.ToString(s.m_ReducedVDReport.forwardComponentVt),
                    forwardDifferencefromMeanVt = vertdoubleFormatter.ToString(s.m_ReducedVDReport.forwardDifferencefromMeanVt),
                    reciprocalComponentVt = vertdoubleFormatter.ToString(s.m_ReducedVDReport.reciprocalComponentVt),
                    reciprocalDifferencefromMeanVt = vertdoubleFormatter.ToString(s.m_ReducedVDReport.reciprocalDifferencefromMeanVt),
                    meanedForwardDistanceVt = vertdoubleFormatter.ToString(s.m_ReducedVDReport.meanedForwardDistanceVt)
                };

                // Both the correction and the adjusted value are vertical quantities, so both use
                // the vertical-distance formatter.
                StationReportVerticalAdjustment_Formatted vAdjustment_Formatted = new StationReportVerticalAdjustment_Formatted()
                {
                    FromStationName = s.m_VAdjustment.FromStationName,
                    verticalAdjustment = vertdoubleFormatter.ToString(s.m_VAdjustment.verticalAdjustment),
                    adjustedVertical = vertdoubleFormatter.ToString(s.m_VAdjustment.adjustedVertical)
                };

                // Puts the four formatted parts together under the same member names as the raw
                // StationReport, so display code can treat raw and formatted station entries
                // alike.
                StationReport_Formatted station = new StationReport_Formatted
                {
                    m_HAdjustment = hAdjustment_Formatted,
                    m_ReducedHDReport = reducedHDReport_Formatted,
                    m_ReducedVDReport = reducedVDReport_Formatted,
                    m_VAdjustment = vAdjustment_Formatted
                };
                // Appending inside the loop keeps index i of the formatted list matched to index i
                // of report.StationReports.
                stationReports.Add(station);
            }
        }
    }
}
