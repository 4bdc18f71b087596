using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Horizontal Adjustment Report
	/// </summary>
	public struct StationReportHorizontalAdjustment_Formatted
	{
		/// <summary>
		/// Station name.
		/// </summary>
		public string					FromStationName;

		/// <summary>
		/// AzimuthAdjusted = AzimuthRaw + AzimuthCorrection
		/// </summary>
		public NLSmartString			AzimuthAdjusted;

		/// <summary>
		/// AdjustedAzimuth
		/// </summary>
		public NLSmartString			AdjustedAzimuth;

		/// <summary>
		/// Easting Adjustment
		/// </summary>
		public NLSmartString			EastingAdjustment;

		/// <summary>
		/// Adjusted Easting
		/// </summary>
		public NLSmartString			AdjustedEasting;

		/// <summary>
		/// Northing Adjustment
		/// </summary>
		public NLSmartString			NorthingAdjustment;

		/// <summary>
		/// Adjusted Northing
		/// </summary>
		public NLSmartString			AdjustedNorthing;
	}
}
