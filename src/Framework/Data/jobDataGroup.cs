namespace Brimeto.TELMELIX.Framework.Data
{
	public enum jobDataGroup
	{
		// Survey db uses this enum, if update this enum, keep in synch with TELMELIX_Io project!!
		Unknown = 0,
		/// <summary>
		/// Values are explicit and stored, so they must stay in step with the external project's
		/// copy of this enum.
		/// </summary>
		Surface = 1,
		Survey = 2,
		Breakline = 3,
		OuterBoundary = 4,
		InnerBoundary = 5,
		Staked = 6,
		StakedDesign = 7,
		CatchPointsDesign = 8,
		MeasuredControlPoint = 9,
		AutomatedMeasurementPoint = 10,
		Inspection = 11,
		InspectionDesign = 12,
		InspectionAutoSaved = 13,
		GeneralMarkupIssue = 14
	}
}
