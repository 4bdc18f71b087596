/*
 * Workflow arguments for setting a target ID, carrying one integer entry under a single key.
 */
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    using Brimeto.TELMELIX.Framework.Workflow;
    using Brimeto.TELMELIX.Resources.Strings;

    public class SetTargetIdArgs : BaseWorkflowArgs
    {
        public const string NEW_TARGETID_PARAMS = "NEW_TARGETID_PARAMS";

        public SetTargetIdArgs()
        {
            // Registers the key as int-typed, so callers must supply an integer there.
            AddDataType(NEW_TARGETID_PARAMS, typeof(int));
        }
    }
}
