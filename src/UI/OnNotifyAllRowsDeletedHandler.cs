namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This delegate defines the format of the event handler that reports
    /// the delete of all the rows.
    /// </summary>
    public delegate void OnNotifyAllRowsDeletedHandler();
}
