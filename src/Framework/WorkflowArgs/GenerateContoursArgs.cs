using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Map;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Provides generate contours args.
    /// </summary>
    public class GenerateContoursArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Brimeto.TELMELIX.Framework.WorkflowArgs.GenerateContoursArgs"/> class.
        /// </summary>
        public GenerateContoursArgs()
        {
            this.AddDataType("GCAlignmentBasedMap_KEY", typeof(IGCAlignmentBasedMap));
        }
    }
}
