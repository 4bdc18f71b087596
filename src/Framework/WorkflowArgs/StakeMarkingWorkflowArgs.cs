using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Model;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	/// <summary>
	/// Summary description for StakeMarkingWorkflowArgs.
	/// For use with StakeoutWizard and StakeMarkingWorkflow.
	/// This WorkflowArgs will be instantiated by the Backstage to hold
	/// all Workflow parameters and data.
	/// This object is similar to containing structures in other programs.
	/// Levels in the WorkflowArgs
	///	1. StakeoutModel (from Construction Settings). 
	/// </summary>
	public class StakeMarkingWorkflowArgs : BaseWorkflowArgs
	{
		#region Constant strings
		public const string STAKE_REPORT_TITLE		= "StakeReportTitle";
		public const string STAKE_REPORT			= "StakeReport";
		public const string STAKEOUT_MODEL			= "StakeoutModel";
		public const string LAST_GPS_LOC			= "LastGpsLoc";
		public const string IN_TOL					= "InTolerance";

		public const string DISPLAY_SETTINGS		= "DisplaySettings";

		//this is the point we navigate to (in the SurveyModel)
		public const string DESIGN_POINT_NAME		= "DesignPointName";
		/// <summary>
		/// The last name of point staked point including the point name suffix
		/// </summary>
		public const string STAKED_POINT_NAME		= "StakedPointName";

		/// <summary>
		/// The last code of point staked point entered entered in the stakeout firm 
		/// it will be used as default value-proposed on eacj new page of stakeout form user go to
		/// </summary>
		public const string STAKED_POINT_CODE			= "StakedPointCode";

		/// <summary>
		/// Staked point code param for default fxl atribute "Default_Staked_Point_Code"
		/// </summary>
		public const string DEFAULT_STAKED_POINT_CODE			= "DefaultStakedPointCode";
		public const string STAKED_POINT_FXL_ATTRIBUTE = "StakedPointFxlAttribute";
		public const string STAKE_LAST_NAME			= "LastName";
		public const string STAKE_MARKOFF_ELEVATION	= "MarkOffElevation";

		public const string STAKE_POINT_NAME_SUFFIX	= "_stk";
		
		public const string	CUT_FILL_MARK			= "CutFillMark";

		public const string DEFAULT_STAKED_PT		= "StakedPt1";
		public const string DISABLE_POINTEDIT		= "DisablePointEdit";

		//last point code entered by user on stakemarking workflow.
		public const string LAST_STAKE_CODE_ENTERED	= "LastStakeCodeEntered";
		#endregion

		#region parameter static definitions

		protected static ArgSettings m_settings = new ArgSettings(new ISettings[] { WOSettings.Instance },
			"ConstructionArgs");

		//whether or not to show the design name in stakeout Navigation window 0=never, 1=if different, 2=always show
		public static IntParam	UseDesignName = new IntParam("StakeoutUseDesignName", m_settings, 1);

		//last point name staked out - workflow args Param for site settings as "Last_Stake_Point_Name" param
		// - used by KeyInPointDialog
		public static StringParam LastStakePointName = new StringParam("StakeoutLastStakePointName", m_settings);
		//flag weather last stake code was enetered on stakemarking workflow;
		public static BoolParam  LastStkCodeEntered = new BoolParam("LastStakeCodeEntered",null,false);
		#endregion

		public StakeMarkingWorkflowArgs()
		{
			AddDataType(STAKE_REPORT, typeof(Report));
			AddDataType(STAKE_REPORT_TITLE, typeof(NLSmartString));
			AddDataType(STAKEOUT_MODEL, typeof(IPositionMapModel));
			AddDataType(LAST_GPS_LOC, typeof(NLLocation));
			AddDataType(CUT_FILL_MARK, typeof(double));
			AddDataType(STAKED_POINT_NAME, typeof(NLSmartString));
			AddDataType(STAKED_POINT_CODE, typeof(NLSmartString));
			AddDataType(STAKE_LAST_NAME, typeof(NLSmartString));
			AddDataType(STAKE_MARKOFF_ELEVATION, typeof(double));
			AddDataType(STAKED_POINT_FXL_ATTRIBUTE, typeof(FxlCodeAttribute));
			AddDataType(DESIGN_POINT_NAME, typeof(NLSmartString));
				
			AddParam(UseDesignName);
			AddParam(LastStakePointName);

			AddDataType(LAST_STAKE_CODE_ENTERED, typeof(uint));
			AddParam(LastStkCodeEntered);
			AddDataType(DISABLE_POINTEDIT, typeof(bool));
			SetData(DISABLE_POINTEDIT, false);

			AddDataType(IN_TOL, typeof(bool));
			SetData(IN_TOL, false);
		}

	}
}
