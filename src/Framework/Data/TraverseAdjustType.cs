/*
 * Numbering starts at 1, so Transit is 2 and a zero default matches no member.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum TraverseAdjustType
	{
		Compass = 1,
		Transit
	};
}
