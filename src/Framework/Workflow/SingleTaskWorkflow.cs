using Brimeto.Notelib;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// The workflow for single panel.
    /// </summary>
    public abstract class SingleTaskWorkflow : PanelBasedWorkflow
    {
        #region Members

        /// <summary>
        /// The task
        /// </summary>
        protected WorkflowPanelTask m_task;

        #endregion

        #region IWorkflow Members

        /// <summary>
        /// The name of the workflow. This string is used only by applications and not used
        /// for localization.
        /// </summary>
        /// <value></value>
        public override Brimeto.Notelib.NLSmartString WorkflowName
        {
            get { return m_task.TaskName; }
        }

        #endregion


        #region ctor/dtor

        /// <summary>
        /// Construct a new workflow. Derived classes should create and pass the first task.
        /// </summary>
        /// <param name="args"></param>
        public SingleTaskWorkflow(IWorkflowArgs args, WorkflowPanelTask task)
            : base(args)
        {
            m_task = task;
            AddInitialTask(m_task);
            SetFinalTask(m_task);
        }

        #endregion
    }
}
