namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Values are explicit and follow the alignment sequence from 0 to 4.
	/// </summary>
	public enum JobReportImuStatus
	{
		/// <summary>
		/// GPS Only mode
		/// </summary>
		GpsOnly = 0,
		/// <summary>
		/// Coarse Leveling finished, coarsely leveled, usually done within 5 sec
		/// </summary>
		CoarseLeveling = 1,
		/// <summary>
		/// Degraded solution because no velocity is seen
		/// </summary>
		DegradedSolution = 2,
		/// <summary>
		/// Aligned, Initial Movement done
		/// </summary>
		Aligned = 3,
		/// <summary>
		/// Full Navigation Mode
		/// </summary>
		FullNavigationMode = 4
	}
}
