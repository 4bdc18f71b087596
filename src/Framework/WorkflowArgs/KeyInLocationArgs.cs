/*
 * Workflow arguments that declare one entry, CurrentLocation, typed as NLLocation.
 */
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class KeyInLocationArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Public so callers read and write the entry under the same key that is registered.
        /// </summary>
        public const string CurrentLocation = "CurrentLocation";

        public KeyInLocationArgs()
        {
            AddDataType( CurrentLocation, typeof( Brimeto.Notelib.NLLocation ) );
        }      
    }
}
