/*
 * Workflow arguments for a flip, registering a boolean face flag and a manual reset event.
 */
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    using Brimeto.Notelib;
    using Brimeto.TELMELIX.Framework.Workflow;

    public class TsFlipArgs : BaseWorkflowArgs
    {
        public const string TsFace2 = "TsFace2";
        public const string CancelEvent = "CancelEvent";

        public TsFlipArgs()
        {
            this.AddDataType(TsFlipArgs.TsFace2, typeof(bool));
            // The literal key has the same value as the CancelEvent constant.
            this.AddDataType("CancelEvent", typeof(NLManualResetEvent));
        }
    }
}
