using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Reduced Vertical Distance Report Formatted
	/// </summary>
	public struct StationReportReducedVerticalDistance_Formatted
	{
		/// <summary>
		/// Report station name
		/// </summary>
		public string stationName;

		/// <summary>
		/// Reversed Distnace (Vt) = (2-F)+(-R)]
		/// </summary>
		public NLSmartString reverseDistanceVt;

		/// <summary>
		/// Forward Component (Vt)
		/// </summary>
		public NLSmartString forwardComponentVt;

		/// <summary>
		/// Forward Difference from Mean (Vt)
		/// </summary>
		public NLSmartString forwardDifferencefromMeanVt;

		/// <summary>
		/// Reciprocal Component (Vt)
		/// </summary>
		public NLSmartString reciprocalComponentVt;

		/// <summary>
		/// Reciprocal Difference from Mean (Vt)
		/// </summary>
		public NLSmartString reciprocalDifferencefromMeanVt;

		/// <summary>
		/// Meaned Forward Distance (Vt) = [F - (-R)/2] where -R > 0
		/// </summary>
		public NLSmartString meanedForwardDistanceVt;
	}
}
