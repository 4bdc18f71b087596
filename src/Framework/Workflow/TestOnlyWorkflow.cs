using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// The one task workflow for test.
    /// </summary>
    public abstract class TestOnlyWorkflow : SingleTaskWorkflow
    {
        public TestOnlyWorkflow(IWorkflowArgs args, WorkflowPanelTask task)
            : base(args, task)
        {
        }

        #region Public member functions

        /// <summary>
        /// Used by some tests to set up the task.
        /// </summary>
        /// <param name="task"></param>
        /// <param name="dialog"></param>
        public void AddTask(WorkflowPanelTask task, IGCWorkflowDialog dialog)
        {
            UISafeInvoker withThis = new UISafeInvoker(dialog);
            task.SafeInvoker = withThis;
            task.Pbw = this;
        }

        #endregion
    }
}
