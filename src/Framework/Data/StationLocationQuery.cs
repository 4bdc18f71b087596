using Brimeto.Notelib;
using Brimeto.TELMELIX.Core;
using Brimeto.TELMELIX.Core.Exceptions;
using Brimeto.TELMELIX.Core.Logger;
using Brimeto.TELMELIX.Core.Resources;
using Brimeto.TELMELIX.Core.Utility;
using Brimeto.TELMELIX.Framework.Evaluation;
using Brimeto.TELMELIX.Framework.Resources;
using Brimeto.TELMELIX.Framework.Statements;
using Brimeto.TELMELIX.Framework.Utility;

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
