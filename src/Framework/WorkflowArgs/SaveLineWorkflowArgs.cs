/*
 * Extends the save-object argument set with one extra bool data slot under
 * DISPLAY_OPTION_FOR_FIRST_TIME, added after every base registration.
 */
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class SaveLineWorkflowArgs : SaveObjectWorkflowArgs
    {
        public const string DISPLAY_OPTION_FOR_FIRST_TIME = "DisplayOptionForFirstTime";

        public SaveLineWorkflowArgs()
            : base()
        {
            AddDataType(DISPLAY_OPTION_FOR_FIRST_TIME, typeof(bool)); 
        }
    }
}
