namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    using Brimeto.TELMELIX.Framework.Workflow;
    using Brimeto.TELMELIX.Resources.Strings;
    
    /// <summary>
    /// Args passed to start GCS900 export workflow
    /// </summary>
    public class ExportToGCS900WorkflowArgs : BaseWorkflowArgs
    {
    }
}
