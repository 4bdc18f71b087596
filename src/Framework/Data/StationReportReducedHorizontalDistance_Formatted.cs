using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Reduced Horizontal Distance Report
	/// </summary>
	public struct StationReportReducedHorizontalDistance_Formatted
	{
		/// <summary>
		/// Station name.
		/// </summary>
		public string stationName;

		/// <summary>
		/// Reversed Distance (Hz)
		/// </summary>
		public NLSmartString reverseDistanceHz;

		/// <summary>
		/// Forward Component (Hz)
		/// </summary>
		public NLSmartString forwardComponentHz;

		/// <summary>
		/// Forward Difference from mean (Hz)
		/// </summary>
		public NLSmartString forwardDifferencefromMeanHz;

		/// <summary>
		/// Reciprocal component (Hz)
		/// </summary>
		public NLSmartString reciprocalComponentHz;

		/// <summary>
		/// Reciprocal Difference from Mean (Hz)
		/// </summary>
		public NLSmartString reciprocalDifferencefromMeanHz;

		/// <summary>
		/// Meaned Forward Distance (Hz) in [F-(-R)/2] form
		/// </summary>
		public NLSmartString meanedForwardDistanceHz;
	}
}
