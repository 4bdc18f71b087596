using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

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
