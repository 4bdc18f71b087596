/*
 * Workflow arguments holding one entry that pairs the TraverseReport key with the formatted report
 * type.
 */
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class SaveTraversePointsArgs : TsSetupArgs
	{
		public const string TRAVERSE_REPORT = "TraverseReport";

		public SaveTraversePointsArgs() 
		{
			AddDataType(TRAVERSE_REPORT, typeof(TraverseReport_Formatted));
		}
	}
}
