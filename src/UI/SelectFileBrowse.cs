namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This delegate defines the format of the event handler that
    /// is invoked when the user presses the file browse button.
    /// </summary>
    public delegate void SelectFileBrowse(IGCSelectFileControl control);
}
