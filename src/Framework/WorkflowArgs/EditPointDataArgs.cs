/*
 * Declares the workflow arguments for editing a point: the shared LastPointName parameter from
 * SaveObjectWorkflowArgs and a string data slot, PointForEditing.
 */
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	#region EditPointDataArgs

	public class EditPointDataArgs : BaseWorkflowArgs
	{
		public const string PointForEditing = "PointForEditing";

		public EditPointDataArgs()
			: base()
		{
            AddParam(SaveObjectWorkflowArgs.LastPointName);

			AddDataType(PointForEditing, typeof(string));
		}
	}

	#endregion
}
