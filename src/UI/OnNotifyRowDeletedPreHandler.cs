namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This delegate defines the format of the event handler that reports
    /// that a particular rowIndex is about to be deleted, reporting the index which is going to be deleted.
    /// </summary>
    public delegate void OnNotifyRowDeletedPreHandler(int rowIndex);
}
