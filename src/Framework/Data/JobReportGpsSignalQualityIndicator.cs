namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Values 0 to 8 are explicit; keep them stable, because stored or reported numbers depend on
	/// them.
	/// </summary>
	public enum JobReportGpsSignalQualityIndicator
	{
		/// <summary>
		/// Fix not valid
		/// </summary>
		FixInvalid = 0,
		/// <summary>
		/// GPS SPS Fix valid.
		/// </summary>
		GpsSPSFixValid = 1,
		/// <summary>
		/// Differential GPS SPS fix valid.
		/// </summary>
		DiffGpsSpsFixValid = 2,
		/// <summary>
		/// GPS PPS Fix valid.
		/// </summary>
		GpsPpsFixValid = 3,
		/// <summary>
		/// RTK Fixed integer.
		/// </summary>
		RtkFixedInt = 4,
		/// <summary>
		/// RTK float integer.
		/// </summary>
		RtkFloatInt = 5,
		/// <summary>
		/// Estimated (Dead reckoning)
		/// </summary>
		Estimated = 6,
		/// <summary>
		/// Manual Input.
		/// </summary>
		ManualInput = 7,
		/// <summary>
		/// Simulated Fix
		/// </summary>
		Simulator = 8
	}
}
