using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Data;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.UI;
using Brimeto.TELMELIX.Resources.Strings;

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
