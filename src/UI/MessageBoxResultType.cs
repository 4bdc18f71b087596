namespace Brimeto.TELMELIX.UI
{
	/// <summary>
	/// This enumeration defines the result of displaying the message box.
	/// </summary>
	public enum MessageBoxResultType
	{
		/// <summary>
		/// For one-button boxes only one of these values is ever returned.
		/// </summary>
		Yes,
		No,
		Cancel
	}
}
