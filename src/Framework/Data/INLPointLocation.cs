using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// A location that can be read and changed.
	/// </summary>
	public interface INLPointLocation
	{
		/// <summary>
		/// Get or set the location for a point
		/// </summary>
		NLLocation Location { get; set; }
	}
}
