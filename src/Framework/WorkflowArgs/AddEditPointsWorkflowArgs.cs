using System.Collections.Generic;

using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	#region AddEditPointsWorkflowArgs
	
	/// <summary>
	/// Arg/Sys list for the add edit points workflow.
	/// 
	/// The input sys Ref key is named "AllPoints".
	/// The input sys Ref value is of type "List'IGCPoint".
	/// The list for point deletes is stored under the data key DELETED_POINTS.
	/// The selected point is stored under the data key SELECTED_POINT.
	/// </summary>
	public class AddEditPointsWorkflowArgs : BaseWorkflowArgs
	{
        #region Constaston
		public static string IS_CONTROL_POINT;
		public static string ALL_POINTS;
		public static string DELETED_POINTS;
		public static string SELECTED_POINT;
		public static string WORKFLOW_TITLE;

		public static string IS_MODIFIED;
		public static string IS_ADDING_OR_EDITING_POINT;
        public static string IS_FINDING_POINT;
        public static string ALLOW_1D;

		public static BoolParam IsControlPoint;
		public static BoolParam IsAddingOrEditingPoint;
        public static BoolParam IsFindingPoint;
        #endregion

        public AddEditPointsWorkflowArgs()
			: base()
		{
			AddParam(IsControlPoint);
			AddParam(IsAddingOrEditingPoint);
            AddParam(IsFindingPoint);

			// Outputs:
            AddDataType(ALLOW_1D, typeof(bool));
			AddDataType(ALL_POINTS, typeof(List<IGCPoint>));
			AddDataType(DELETED_POINTS, typeof(List<IGCPoint>));
            AddDataType(SELECTED_POINT, typeof(IGCPoint));

			AddInternalDataType(IS_MODIFIED, typeof(bool));
			SetData(ALLOW_1D, true);
			AddParam(PointManagerWorkflowArgs.ControlPointsOnly);
		}

		static AddEditPointsWorkflowArgs()
		{
			IS_CONTROL_POINT = "IsControlPoint";
			IsControlPoint = new BoolParam(IS_CONTROL_POINT, null, true);

			ALL_POINTS = "AllPoints";
			DELETED_POINTS = "DeletedPoints";
			SELECTED_POINT = "SelectedPoint";
			WORKFLOW_TITLE = "WorkflowTitle";

			IS_ADDING_OR_EDITING_POINT = "IsAddingOrEditingPoint";
			IS_MODIFIED = "IsModified";
            IsAddingOrEditingPoint = new BoolParam(IS_ADDING_OR_EDITING_POINT, null, false);
            IS_FINDING_POINT = "FindingPoint";

            IsFindingPoint = new BoolParam(IS_FINDING_POINT, null, false);
            ALLOW_1D = "Allow1D";
        }
	}
	
	#endregion
}
