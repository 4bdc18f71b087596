/*
 * Four station report sections, numbered zero through three.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum TraverseStationReport
	{
		HorizontalDistance = 0,
		HorizontalAdjustment,
		VerticalDistance,
		VerticalAdjustment		
	}
}
