/*
 * Carries a title and a bitmap for showing a diagram, stored as workflow data and exposed through
 * typed properties.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	/// <summary>
	/// Summary description for ShowDiagramWorkflowArgs.
	/// </summary>
	public class ShowDiagramWorkflowArgs : Brimeto.TELMELIX.Framework.Workflow.BaseWorkflowArgs
	{
		/// <summary>
		/// Private keys, so callers reach these slots only through the properties.
		/// </summary>
		private static string WORKFLOWTITLE  = "WorkflowTitle";
		private static string WORKFLOWBITMAP = "WorkflowBitmap";

		public NLSmartString WorkflowTitle
		{
			// The explicit cast throws InvalidCastException if something other than an
			// NLSmartString was stored under this key.
			get { return (NLSmartString)GetData(ShowDiagramWorkflowArgs.WORKFLOWTITLE); }
			set { SetData(ShowDiagramWorkflowArgs.WORKFLOWTITLE, value); }
		}

		public object WorkflowBitmap
		{
			get { return GetData(ShowDiagramWorkflowArgs.WORKFLOWBITMAP); }
			set { SetData(ShowDiagramWorkflowArgs.WORKFLOWBITMAP, value); }
		}
		public ShowDiagramWorkflowArgs()
		{
			// The title is registered with NLSmartString.Empty as a third argument, which the
			// bitmap registration does not get.
			this.AddDataType(ShowDiagramWorkflowArgs.WORKFLOWTITLE, typeof(Brimeto.Notelib.NLSmartString), NLSmartString.Empty);
			this.AddDataType(ShowDiagramWorkflowArgs.WORKFLOWBITMAP, typeof(object));
		}
	} // End class: ShowDiagramWorkflowArgs
} // End namespace: Brimeto.TELMELIX.Framework.WorkflowArgs
