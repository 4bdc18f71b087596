/*
 * Event arguments that carry a workflow panel task and the next-panel action to take.
 * AcceptTaskEventArgs adds the task to move to next.
 */
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Event args for a panel event.
    /// </summary>
    public class TaskEventArgs : System.EventArgs
    {
        public WorkflowPanelTask Task { get { return m_task; } }
        public NextPanelActionType ActionType { get { return m_actionType; } }
        /// <summary>
        /// When no action is given, the action type is None.
        /// </summary>
        public TaskEventArgs(WorkflowPanelTask task)
        {
            m_task = task;
            m_actionType = NextPanelActionType.None;
        }
        public TaskEventArgs(WorkflowPanelTask task, NextPanelActionType eActionType)
        {
            m_task = task;
            m_actionType = eActionType;
        }

        private readonly WorkflowPanelTask m_task;
        private NextPanelActionType m_actionType;
    }
    
    public class AcceptTaskEventArgs : TaskEventArgs
    {
        public WorkflowPanelTask NextTask { get { return m_nextTask; } }
        /// <summary>
        /// Passes only the task to the base constructor, so the action type is always None.
        /// </summary>
        public AcceptTaskEventArgs(WorkflowPanelTask task, WorkflowPanelTask nextTask)
            : base(task)
        {
            m_nextTask = nextTask;
        }
        private readonly WorkflowPanelTask m_nextTask;
    }
}
