/*
 * Declares the data slots and parameters a check-marking workflow passes between its steps. The
 * instance constructor registers each data slot under the string that L.GetElement returns for a
 * resource id and fallback text, and seeds default values for three boolean slots. The static
 * constructor creates four shared parameter objects. Three of them use WOSettings.Instance through
 * m_settings, and one uses no settings source. CheckReportWorkflowArgs registers these same static
 * parameters, so both args classes work on the same objects.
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
	public class CheckMarkingWorkflowArgs : BaseWorkflowArgs
	{
        #region Constants

        public const string CHECK_REPORT_TITLE = "CheckReportTitle";
        public const string CHECK_REPORT = "CheckReport";
        public const string CHECK_MODEL = "CheckModel";
        public const string DISPLAY_SETTINGS = "DisplaySettings";
        public const string CHECKED_POINT_NAME = "CheckedPointName";
        public const string CHECKED_POINT_CODE = "CheckedPointCode";
        public const string DEFAULT_CHECKED_POINT_CODE = "DefaultCheckedPointCode";
        public const string CHECK_LAST_NAME = "LastName";
        public const string CHECK_POINT_NAME_SUFFIX = "_chk";
        public const string DEFAULT_CHECKED_PT = "ChkPt1";
        public const string DISABLE_POINTEDIT = "DisablePointEdit";

        public const string LAST_CHECK_CODE_ENTERED = "LastCheckCodeEntered";

        // Check Report
        public const string CHECKED_REPORT_PASS = "CheckReportPass";
        public const string CHECKED_REPORT_FAIL_REPORT = "CheckReportFailReport";
        public const string CHECKED_REPORT_TYPE = "CheckReportType";
        public const string CHECKED_REPORT_INSPECTION_CRITERIA = "CheckReportInspectionCriteria";
        public const string CHECKED_REPORT_NOTES = "CheckReportNotes";
        public const string CHECKED_REPORT_PHOTOS = "CheckReportPhotos";

        public const string CHECK_REPORT_DATA_MODEL = "CheckReportDataModel";
        public const string CHECK_REPORT_MEASUREMENT_TYPE = "CheckReportMeasurementType";
        public const string CHECK_REPORT_PREVIOUS_CRITERION = "CheckReportPreviousCriterion";
        public const string CHECK_REPORT_OFFSET_HELP_TYPE = "CheckReportOffsetHelpType";

        #endregion

        #region Protected Members

        /// <summary>
        /// Protected so derived classes can share the settings source; it is built once in the
        /// static constructor.
        /// </summary>
        protected static ArgSettings m_settings;

        #endregion

        #region Public Members

        public static IntParam UseDesignName;
		public static StringParam LastCheckPointName;
	    /// <summary>
	    /// Unlike the other parameters, this one is created with a null settings source and a
	    /// default of false.
	    /// </summary>
	    public static BoolParam LastChkCodeEntered;
	    public static StringParam MeasurementType;

        #endregion

        public CheckMarkingWorkflowArgs()
		{
            // Slot keys are whatever L.GetElement returns for the id and fallback pair. Code that
            // reads or sets a slot must repeat the same call, as SetData does below, to reach the
            // same slot.
            AddDataType(L.GetElement("LS0127_Check_Report_Title", "Check Report"), typeof(Report));
            AddDataType(L.GetElement("LS6043_Actual_Data", "Actual Settings for Checks"), typeof(IPositionMapModel));
            AddDataType(L.GetElement("LS2007_notes", "Notes"), typeof(NLSmartString));
            AddParam(UseDesignName);
            AddParam(LastCheckPointName);
            AddParam(LastChkCodeEntered);
            AddDataType(L.GetElement("LS0128_Check_Report", "CheckReport"), typeof(uint));
		    AddDataType(L.GetElement("LS6000_equipment_location", "Equipment Location"), typeof(NLSmartString));
            AddDataType(L.GetElement("LS0239_Measured_Location", "Measured Location"), typeof(NLSmartString));
            AddDataType(L.GetElement("LS6044_Error", "Inspection Error"), typeof(NLSmartString));
            AddDataType(L.GetElement("LS0408_Run_On_Check_Rover", "Run on Check Rover"), typeof(bool));
            // The default is set right after the slot's type is registered, so the slot holds
            // false before any workflow step reads it.
            SetData(L.GetElement("LS0408_Run_On_Check_Rover", "Run on Check Rover"), false);
            AddDataType(L.GetElement("LS0130_Check_Pass", "Check Pass"), typeof(bool));
            AddDataType(L.GetElement("LS0129_Check_Fail_Report", "Fail Report"), typeof(bool));
            // A fresh args object starts with Check Pass set to true and Fail Report set to false;
            // each value is assigned only after its type has been registered.
            SetData(L.GetElement("LS0130_Check_Pass", "Check Pass"), true);
            SetData(L.GetElement("LS0129_Check_Fail_Report", "Fail Report"), false);
            AddDataType(L.GetElement("LS2005_insp_criteria", "Inspection Criteria"), typeof(KeyValuePair<Guid, NLSmartString>));
            AddDataType(L.GetElement("LS6066_Check_Pt_Style", "Check Point Style"), typeof(IEnumerable<IGCInspectionDesignCriterion>));
            AddDataType(L.GetElement("LS6045_Design_Name", "Design Name"), typeof(NLSmartString));
            AddDataType(L.GetElement("LS0415_no_photos", "Photos"), typeof(string[]));
            AddDataType(L.GetElement("LS6072_Check_Report_Criteria", "Check Report Model"), typeof(ICheckReportDataModel));
            AddDataType(L.GetElement("LS6052_Criterion", "Previous Criteria"), typeof(List<ICheckReportCriterion>));
            AddDataType(L.GetElement("LS6110_setting_for_checks", "Setting for Checks"), typeof(CheckReportOffsetHelpType));
            AddParam(MeasurementType);
        }

        static CheckMarkingWorkflowArgs()
        {
            m_settings = new ArgSettings(new ISettings[] { WOSettings.Instance }, "WOSettings");
            // The default of 1 applies when the settings source supplies no other value.
            UseDesignName = new IntParam(L.GetElement("LS9071_Use_Design_Name", "Use Design Name"), m_settings, 1);
            LastCheckPointName = new StringParam(L.GetElement("LS3038_Last_Name", "Last Name"), m_settings);
            LastChkCodeEntered = new BoolParam(L.GetElement("LS9069_Last_Check_Code_Entered", "Last Check Code Entered"), null, false);
            // The default is the ToString of the TopOfPipe enum value, which stores the member's
            // name as text in a string parameter.
            MeasurementType = new StringParam(L.GetElement("LS9070_Check_Report_Measurement_Type", "CheckReportMeasurementType"), m_settings, ((jobInspectionMeasureType)jobInspectionMeasureType.jobInspectionMeasure_TopOfPipe).ToString());
        }
    }
}
