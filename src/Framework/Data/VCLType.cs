/*
 * Geometry kinds; None is zero, then Point through Spiral as 1–9.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum VCLType
	{
		None = 0,
		Point,
		Line,
		Arc,
		ClothoidSpiral,
		CubicBSpline,
		Parabola,
		OverhauserSpline,
		RailroadSpiral,
		Spiral
	};
}
