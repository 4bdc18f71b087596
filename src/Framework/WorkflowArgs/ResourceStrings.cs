namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Named strings used as persisted section names: fixed culture-invariant strings, each the
    /// member's own name.
    /// </summary>
    public class ResourceStrings
    {
        public static ResourceStrings Default { get; } = new ResourceStrings();

        public string Command_SetupTS
        {
            get { return "Command_SetupTS"; }
        }
    }
}
