namespace Brimeto.TELMELIX.UI
{
	/// <summary>
	/// This delegate defines the format of a platform agnostic event handler 
	/// that gets invoked when the user clicks on any of the status bar items.
	/// </summary>
	public delegate void StatusItemEventHandler(int index);
}
