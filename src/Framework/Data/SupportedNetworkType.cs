/*
 * Combinable network kind bits; zero means unsupported.
 */
using System;


namespace Brimeto.TELMELIX.Framework.Data
{
	[System.Flags]
	public enum SupportedNetworkType
	{
		Unsupported		= 0x00,
		Gravity			= 0x01,
		Pressurized		= 0x02,
		Cable			= 0x04
	};
}
