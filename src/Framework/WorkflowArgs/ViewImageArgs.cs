/*
 * Workflow arguments for viewing an image file, with the file name and title as NLSmartString
 * values and a bool that hides the accept button.
 */
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Workflow;

using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// workflow arguments used when opening tablet image file
    /// </summary>
    public class ViewImageArgs : BaseWorkflowArgs
    {
        public ViewImageArgs()
        {
            // These literals repeat the constants below, so the two must change together.
            AddDataType("FileName", typeof(NLSmartString));
            AddDataType("Title", typeof(NLSmartString));
            AddDataType("HideAcceptButton", typeof(bool));
        }

        public const string FileName = "FileName";
        public const string Title = "Title";
        public const string HideAcceptButton = "HideAcceptButton";
    }
}
