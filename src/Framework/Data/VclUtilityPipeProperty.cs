/*
 * Pipe properties numbered from zero; BellElevation is 0 and Width is 12.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum VclUtilityPipeProperty
	{
		BellElevation = 0,
		Class,
		Color,
		Diameter,
		Height,
		InvertElevation,
		Material,
		NA,
		Name,
		Rise,
		Span,
		Thickness,
		Width
	}
}
