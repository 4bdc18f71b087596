/*
 * Workflow arguments for an aim request, registering one NLLocation entry.
 */
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    using Brimeto.Notelib;
    using Brimeto.TELMELIX.Framework.Workflow;

    public class TsAimArgs : BaseWorkflowArgs
    {
        public const string TsAimLocation = "TsAimLocation";

        public TsAimArgs()
        {
            // The literal key matches the TsAimLocation constant.
            AddDataType("TsAimLocation", typeof(NLLocation));
        }
    }
}
