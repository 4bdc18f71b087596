/*
 * Registers the data slots and parameters that a check-report workflow uses. It does not create
 * parameters of its own; it registers the static parameter objects of CheckMarkingWorkflowArgs, so
 * both classes share the same instances. The data slots use the same L.GetElement id and fallback
 * pairs as CheckMarkingWorkflowArgs, so keys match between the two. Only Run on Check Rover
 * receives a default here; the Notes, Design Name, Photos and Fail Report slots are not
 * registered.
 */
using System;
using System.Collections.Generic;

using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.Framework.Model;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class CheckReportWorkflowArgs : BaseWorkflowArgs
	{
        public CheckReportWorkflowArgs()
		{
            // Reading a static field of CheckMarkingWorkflowArgs triggers its static constructor
            // first, so these parameters are never null when registered here.
            AddParam(CheckMarkingWorkflowArgs.UseDesignName);
            AddParam(CheckMarkingWorkflowArgs.LastCheckPointName);
            AddParam(CheckMarkingWorkflowArgs.LastChkCodeEntered);
            AddDataType(L.GetElement("LS0128_Check_Report", "CheckReport"), typeof(uint));
		    AddDataType(L.GetElement("LS6000_equipment_location", "Equipment Location"), typeof(NLSmartString));
            AddDataType(L.GetElement("LS0239_Measured_Location", "Measured Location"), typeof(NLSmartString));
            AddDataType(L.GetElement("LS6044_Error", "Inspection Error"), typeof(NLSmartString));
            AddDataType(L.GetElement("LS0127_Check_Report_Title", "Check Report"), typeof(Report));
            AddDataType(L.GetElement("LS6043_Actual_Data", "Actual Settings for Checks"), typeof(IPositionMapModel));
            AddDataType(L.GetElement("LS0408_Run_On_Check_Rover", "Run on Check Rover"), typeof(bool));
            // In this class the Check Pass type is registered but no value is set, unlike
            // CheckMarkingWorkflowArgs, which seeds it with true.
            AddDataType(L.GetElement("LS0130_Check_Pass", "Check Pass"), typeof(bool));
            AddDataType(L.GetElement("LS2005_insp_criteria", "Inspection Criteria"), typeof(KeyValuePair<Guid, NLSmartString>));
            AddDataType(L.GetElement("LS6066_Check_Pt_Style", "Check Point Style"), typeof(IEnumerable<IGCInspectionDesignCriterion>));
            AddDataType(L.GetElement("LS6072_Check_Report_Criteria", "Check Report Model"), typeof(ICheckReportDataModel));
            AddDataType(L.GetElement("LS6052_Criterion", "Previous Criteria"), typeof(List<ICheckReportCriterion>));
            AddDataType(L.GetElement("LS6110_setting_for_checks", "Setting for Checks"), typeof(CheckReportOffsetHelpType));
            AddParam(CheckMarkingWorkflowArgs.MeasurementType);
            SetData(L.GetElement("LS0408_Run_On_Check_Rover", "Run on Check Rover"), false);
        }

    }
}
