namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This delegate defines the format of the event handler that reports
    /// the deletion of a particular rowIndex, reporting the index which was deleted.
    /// </summary>
    public delegate void OnNotifyRowDeletedHandler(int rowIndex);
}
