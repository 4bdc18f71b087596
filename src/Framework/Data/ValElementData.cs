/*
 * Six element data fields, numbered zero through five explicitly.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum ValElementData
	{
		Station = 0,
		Elevation = 1,
		Radius = 2,
		Length = 3,
		ApproachCurveLength = 4,
		DepartureCurveLength = 5

	}
}
