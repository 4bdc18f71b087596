/*
 * Cross-section segment masks. ALL sets every bit, and the others are single bits from 0x01 to
 * 0x10 that combine with OR.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public static class XSectionSegmentType
	{
		public const uint	ALL							= (0xFFFFFFFF);
		public const uint	ALL_TIE						= (0x00000001);
		public const uint	SURFACE						= (0x00000002);
		public const uint	CUT_TIE						= (0x00000004);
		public const uint	FILL_TIE					= (0x00000008);
		public const uint	MAT_TIE						= (0x00000010);
	}

}
