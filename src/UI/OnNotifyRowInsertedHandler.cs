namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This delegate defines the format of the event handler that reports
    /// the insertion of a particular rowIndex, reporting the index which was inserted.
    /// </summary>
    public delegate void OnNotifyRowInsertedHandler(int rowIndex);
}
