using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Result of a station location query.
	/// </summary>
	public enum StationLocationQuery
	{
		/// <summary>
		/// Station Not Found
		/// </summary>
		StationNotFound		= 0,

		/// <summary>
		/// Station Found
		/// </summary>
		StationFound		= 1,

		/// <summary>
		/// Missing Vertical Alignment
		/// </summary>
		MissingVertical		= 2
	}
}
