/*
 * Left and right directions with explicit values zero and one.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum SlopeDirectionType
	{
		Left = 0,
		Right = 1
	}
}
