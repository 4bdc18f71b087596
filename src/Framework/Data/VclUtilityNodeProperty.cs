/*
 * Node properties numbered from zero in order; BearingToEntrance is 0 and XYLocation is 11.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum VclUtilityNodeProperty
	{
		BearingToEntrance = 0,
		Class,
		Color,
		Diameter,
		InvertElevation,
		Material,
		NA,
		Name,
		OffsetToEntrance,
		RimElevation,
		Thickness,
		XYLocation
	}
}
