/*
 * Keys for the map colours that SetMapColor sets and GetMapColor reads.
 */
namespace Brimeto.TELMELIX.Framework.Map
{
	public enum GCMapColorTypes
	{
		MapBackground,
		Cut,
		CutInterval1,
		CutInterval2,
		CutInterval3,
		Fill,
		FillInterval1,
		FillInterval2,
		FillInterval3,
		StakeoutLine,
		ReferenceLine
	}
}
