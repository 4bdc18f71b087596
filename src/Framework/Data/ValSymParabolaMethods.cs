/*
 * Two methods with values 4 and 8, not 0 and 1.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum ValSymParabolaMethods
	{
		CurveLength = 4,
		Radius = 8
	};
}
