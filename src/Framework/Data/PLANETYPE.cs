/*
 * Three plane kinds with fixed numeric values zero through two.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum PLANETYPE
	{
		LevelPlane = 0,
		SlopingPlane = 1,
		ThreePointPlane = 2
	}
}
