using Brimeto.TELMELIX.Framework.Workflow;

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
