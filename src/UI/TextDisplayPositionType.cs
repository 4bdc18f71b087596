namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This enumeration defines the text positioning options for a platform
    /// agnostic status item.  Including information about where the text appears
    /// relative to an icon, or if the text is hidden.
    /// </summary>
    public enum TextDisplayPositionType
	{
        /// <summary>
        /// The text should show up first.
        /// </summary>
		Left,

        /// <summary>
        /// The text should show up second so it appears on the right hand side.
        /// </summary>
		Right,

        /// <summary>
        /// This value should be used when only the icon is displayed and the text should be hidden.
        /// </summary>
		Hidden
	}
}
