using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using System.Windows.Forms;
using Brimeto.TELMELIX.UI;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Observations arguments for any dialogs that are needed.
    /// </summary>
    public class EnterRootDataFolderArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Constructor 
        /// </summary>
        public EnterRootDataFolderArgs()
        {
            AddParam(OpenWOWorkflowArgs.SurveyUnit);
        }
    }
}
