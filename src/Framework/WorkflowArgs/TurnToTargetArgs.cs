/*
 * Workflow arguments that register one double data entry under the HAOffsetInControlPanel key.
 */
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class TurnToTargetArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Static and writable, so reassigning it changes the key that constructors register
        /// afterwards.
        /// </summary>
        public static string HAOffsetInControlPanel = "HAOffsetInControlPanel";

        public TurnToTargetArgs()
        {
            AddDataType(HAOffsetInControlPanel, typeof(double));
        }
    }
}
