/*
 * Bit flags for horizontal and vertical changes; both together equal 0x03.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	[System.Flags]
	public enum MeasureChangeFlags
	{
		Horizontal = 0x01,
		Vertical = 0x02
	}
}
