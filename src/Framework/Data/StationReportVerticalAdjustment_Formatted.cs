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
	/// Vertical Adjustment Report
	/// </summary>
	public struct StationReportVerticalAdjustment_Formatted
	{
		/// <summary>
		/// Station name.
		/// </summary>
		public string				FromStationName;

		/// <summary>
		/// Vertical Adjustment (Vt)
		/// </summary>
		public NLSmartString		verticalAdjustment;

		/// <summary>
		/// Adjusted Vertical (Vt)
		/// </summary>
		public NLSmartString		adjustedVertical;
	}
}
