/*
 * Holds the data and parameters for staking out roads and reporting on them, reusing the keys and
 * static parameters of StakeMarkingWorkflowArgs. It registers a subset of that class's slots,
 * leaving out CUT_FILL_MARK, STAKE_MARKOFF_ELEVATION, DESIGN_POINT_NAME and IN_TOL.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Model;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	/// <summary>
	/// Summary description for StakeRoadReportWorkflowArgs.
	/// This WorkflowArgs holds the Workflow parameters and data
	/// used when staking out and reporting on roads.
	/// </summary>
	public class StakeRoadReportWorkflowArgs : BaseWorkflowArgs
	{
		public StakeRoadReportWorkflowArgs()
		{
			// Each type matches the one StakeMarkingWorkflowArgs registers for the same key, so
			// code reading these shared keys sees one type in either workflow.
			AddDataType(StakeMarkingWorkflowArgs.STAKE_REPORT, typeof(Report));
			AddDataType(StakeMarkingWorkflowArgs.STAKED_POINT_FXL_ATTRIBUTE, typeof(FxlCodeAttribute));
			AddDataType(StakeMarkingWorkflowArgs.STAKE_LAST_NAME, typeof(NLSmartString));

			AddDataType(StakeMarkingWorkflowArgs.STAKE_REPORT_TITLE, typeof(NLSmartString));

			// The same static parameter instances as in StakeMarkingWorkflowArgs are added, so
			// both workflows share those parameter objects.
			AddParam(StakeMarkingWorkflowArgs.UseDesignName);
			AddDataType(StakeMarkingWorkflowArgs.STAKEOUT_MODEL, typeof(IPositionMapModel));
			AddDataType(StakeMarkingWorkflowArgs.STAKED_POINT_NAME, typeof(NLSmartString));
			AddDataType(StakeMarkingWorkflowArgs.STAKED_POINT_CODE, typeof(NLSmartString));

			AddDataType(StakeMarkingWorkflowArgs.LAST_GPS_LOC, typeof(NLLocation));

			AddDataType(StakeMarkingWorkflowArgs.LAST_STAKE_CODE_ENTERED, typeof(uint));
			AddParam(StakeMarkingWorkflowArgs.LastStkCodeEntered);

			AddParam(StakeMarkingWorkflowArgs.LastStakePointName);
			AddDataType(StakeMarkingWorkflowArgs.DISABLE_POINTEDIT, typeof(bool));
			// Set right after its registration, so the slot starts as false rather than unset.
			SetData(StakeMarkingWorkflowArgs.DISABLE_POINTEDIT, false);
		}
	}
}
