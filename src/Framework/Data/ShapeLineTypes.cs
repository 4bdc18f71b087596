/*
 * Line-type masks held as uint constants in a struct. Each flag is a single bit from 0x01 to 0x40,
 * so flags combine with OR. JLT_ALL sets all 32 bits.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	public struct ShapeLineTypes
	{
		public const uint	JLT_NONE			= (0x00);
		public const uint	JLT_OUTERBOUNDARY	= (0x01);
		public const uint	JLT_VOLUMEBOUNDARY	= (0x02);
		public const uint	JLT_SURVEY			= (0x04);
		public const uint	JLT_BREAKLINE		= (0x08);
		public const uint	JLT_DXF				= (0x10);
		public const uint	JLT_VCL				= (0x20);
		public const uint	JLT_VCL_RUN			= (0x40);

		public const uint	JLT_ALL				= (0xFFFFFFFF);
	}
}
