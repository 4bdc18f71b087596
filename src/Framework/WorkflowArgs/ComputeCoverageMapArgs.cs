/*
 * Registers the coverage-map parameters shared with MapOptionArgs and declares a data slot that
 * holds an IGCAlignmentBasedMap.
 */
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class ComputeCoverageMapArgs : BaseWorkflowArgs
	{
		
		public ComputeCoverageMapArgs()
		{
			AddParam(MapOptionArgs.CVMap_LastComputedDesignName);
			AddParam(MapOptionArgs.CVMap_NeedUpdateElevation);
			AddDataType("GCAlignmentBasedMap_KEY", typeof(Map.IGCAlignmentBasedMap));
		}
	}
}
