namespace Brimeto.TELMELIX.UI
{
	/// <summary>
	/// This delegate definition is for a platform specific event handler passed to the Scrolling Topbar object model.
    /// The topbar platform specific event handler will invoke the Platform Agnostic handler of the preceding delegate type.
	/// </summary>
	public delegate void ItemClickHandler(int index);
}
