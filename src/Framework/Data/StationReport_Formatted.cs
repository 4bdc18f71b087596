/*
 * Groups a station's four formatted sub-reports: reduced horizontal distance, horizontal
 * adjustment, reduced vertical distance and vertical adjustment. All four are structs, so they are
 * copied whole on assignment.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Station Report (not a stakeout point)
	/// </summary>
	public struct StationReport_Formatted
	{
		public StationReportReducedHorizontalDistance_Formatted m_ReducedHDReport;
		public StationReportHorizontalAdjustment_Formatted		m_HAdjustment;
		public StationReportReducedVerticalDistance_Formatted	m_ReducedVDReport;
		public StationReportVerticalAdjustment_Formatted		m_VAdjustment;
	}
}
