/*
 * Combinable utility line shape bits; zero means unsupported.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	[System.Flags]
	public enum SupportedUtilityLineType
	{
		Unsupported		= 0x00,
		Circular		= 0x01,
		Rectangular		= 0x02,
		Custom			= 0x04
	};
}
