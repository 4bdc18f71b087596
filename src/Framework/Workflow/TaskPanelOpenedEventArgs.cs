using System;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Raised by a task when its panel has been opened.
    /// </summary>
    public delegate void TaskPanelOpenedEventHandler(object sender, TaskPanelOpenedEventArgs e);

    /// <summary>
    /// Args of a task's TaskPanelOpened event.
    /// </summary>
    public class TaskPanelOpenedEventArgs : EventArgs
    {
        public TaskPanelOpenedEventArgs(bool afterPreCommand)
        {
        }
    }
}
