using System;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Raised by a task when its panel has been opened.
    /// </summary>
    public delegate void TaskPanelOpenedEventHandler(object sender, TaskPanelOpenedEventArgs e);

    /// <summary>
    /// Tells whether the panel was opened after the task's pre command had run.
    /// </summary>
    public class TaskPanelOpenedEventArgs : EventArgs
    {
        private readonly bool m_afterPreCommand;

        public TaskPanelOpenedEventArgs(bool afterPreCommand)
        {
            m_afterPreCommand = afterPreCommand;
        }

        public bool AfterPreCommand
        {
            get { return m_afterPreCommand; }
        }
    }
}
