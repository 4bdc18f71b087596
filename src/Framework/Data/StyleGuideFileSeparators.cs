/*
 * Three field separators with explicit values zero to two.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum StyleGuideFileSeparators
	{
		Tab = 0,
		Comma = 1,
		Semicolon = 2
	}
}
