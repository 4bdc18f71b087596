
namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Handles task events.
    /// </summary>
    /// <param name="sender">the object starting the event.</param>
    /// <param name="args">event details.</param>
    public delegate void TaskEventHandler(object sender, TaskEventArgs args);
}
