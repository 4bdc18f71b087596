/*
 * Declares the workflow arguments for boundary creation, which carry a single uint data slot,
 * SelectPointTypes, set to 8 on construction.
 */
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Converter;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	#region CreateBoundaryWorkflowArgs

	public class CreateBoundaryWorkflowArgs : BaseWorkflowArgs
	{
		public const string SelectPointTypes = "SelectPointTypes";

		public CreateBoundaryWorkflowArgs()
			: base()
		{
			AddDataType(SelectPointTypes, typeof(uint));
			SetData(SelectPointTypes, 8u);
		}		    
	}

	#endregion
}
