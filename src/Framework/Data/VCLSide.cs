/*
 * Side values; None is zero, the rest follow as 1–9.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum VCLSide
	{
		None = 0,
		On,
		Left,
		Right,
		Back,
		Front,
		Out,
		In,
		Cut,
		Fill
	};
}
