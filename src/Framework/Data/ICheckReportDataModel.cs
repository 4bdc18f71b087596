/*
 * Data behind a check report. It holds the inspected design point, whether the inspection is
 * complete, and the measurement with its type and its station, inward and elevation offsets. It
 * builds report criteria and criteria text from inspection design criteria. It raises
 * MeasuredLocationChanged with MeasureChangeFlags, which criteria can test through
 * IsAffectedByMeasurementChange.
 */
using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.WorkflowArgs;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Data
{
    public interface ICheckReportDataModel
    {
        bool UsingLowAccuracyGNSS { get;}
        string DesignPointName { get; }
        NLLocation DesignPointLocation { get; }
        bool InspectionComplete { get;}
        /// <summary>
        /// Builds the report criterion that matches one inspection design criterion.
        /// </summary>
        ICheckReportCriterion GenerateReportCriterion(IGCInspectionDesignCriterion designCriterion);

        //-----------------------
        //  Measurement methods
        //-----------------------
        bool TieMeasurementToLastReport { get; set; }
        IGCPoint PreviousInspectionPoint { get; set; }
        event Action<MeasureChangeFlags> MeasuredLocationChanged;
        double MeasurementStationOffset { get; set;}
        double MeasurementInwardOffset { get; set; }
        double MeasurementElevationOffset { get;set; }
        CheckMeasurementType MeasurementType { get; set; }

        bool AllowUserToOffsetMeasurement { get; }
        NLSmartString LabelForOffsetControls { get; }
        /// <summary>
        /// AllowUserToOffsetMeasurement and LabelForOffsetControls are read-only, so through this
        /// interface this call is the only way to set them.
        /// </summary>
        void SetAllowUserToOffsetMeasurement(NLSmartString labelForOffsetControls);
        CreateCheckPointCallback CreateCheckPointHandler { get; set; }

        NLSmartString BuildCriteriaText(ICheckReportCriterion reportCriterion);

        NLSmartString BuildCriteriaText(IGCInspectionDesignCriterion designCriterion);
    }
}
