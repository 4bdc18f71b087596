/*
 * Point-type masks held as uint constants: single-bit flags from 0x01 to 0x8000, and group masks
 * built from them with OR. For a single-bit type, ANDing it with a group mask gives nonzero only
 * when the type is in that group.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Resources;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Shape point types
	/// </summary>
	public struct ShapePointTypes
	{
		public const uint	JPT_NONE				= (0x00);
		public const uint	JPT_CONTROL_2DOR3D		= (0x01);
		public const uint	JPT_STAKEOUTLIST		= (0x02);
		public const uint	JPT_STAKEOUTDXF			= (0x04);
		public const uint	JPT_SURFACE				= (0x08);
		public const uint	JPT_SURVEY				= (0x10);
		public const uint	JPT_STAKED				= (0x20);
		public const uint	JPT_STAKEDSGN			= (0x40);
		public const uint	JPT_CONTROL_1D			= (0x080);
		public const uint	JPT_CONTROL_3D			= (0x100);
		public const uint	JPT_OMNISTARPT			= (0x200);
		public const uint	JPT_CATCHDSGN			= (0x400);
		public const uint	JPT_CHECKED				= (0x0800);
		public const uint	JPT_CHECKDESGN			= (0x1000);
		public const uint	JPT_VCLCHECKDESGN		= (0x2000);
		public const uint	JPT_GENERALMARKUP		= (0x4000);
		public const uint	JPT_STAKEOUTCSV			= (0x8000);

		public const uint	JPT_ALL					= (0xFFFFFFFF);

		/// <summary>
		/// JPT_STAKEOUTCSV was added later, to make JPT_STAKEABLE == 95, earlier defintion JPT_STAKEOUTCSV is excluded from JPT_STAKEABLE intentionally
		/// </summary>
		public const uint	JPT_STAKEABLE3D			= JPT_STAKEOUTLIST | JPT_STAKEOUTDXF | JPT_SURFACE | JPT_SURVEY | JPT_STAKEDSGN | JPT_CONTROL_3D | JPT_CHECKDESGN;
		/// <summary>
		/// Equals 0x5F, that is 1+2+4+8+0x10+0x40; JPT_STAKED is not part of it.
		/// </summary>
		public const uint	JPT_STAKEABLE			= JPT_CONTROL_2DOR3D | JPT_STAKEOUTLIST | JPT_STAKEOUTDXF | JPT_SURFACE | JPT_SURVEY | JPT_STAKEDSGN;
		public const uint	JPT_CHECKABLE			= JPT_VCLCHECKDESGN;
		/// <summary>
		/// Equals 0x1C78: surface, survey, staked and staked-design bits plus 0x400, 0x800 and
		/// 0x1000.
		/// </summary>
		public const uint	JPT_JOBPOINTS			= JPT_SURFACE | JPT_SURVEY | JPT_STAKED | JPT_STAKEDSGN | JPT_CATCHDSGN | JPT_CHECKED | JPT_CHECKDESGN;
		/// <summary>
		/// Equals 0x181, all three control bits.
		/// </summary>
		public const uint	JPT_CONTROL_ALL			= JPT_CONTROL_1D | JPT_CONTROL_3D | JPT_CONTROL_2DOR3D;
		/// <summary>
		/// Equals 0x180, the same as JPT_CONTROL_ALL without JPT_CONTROL_2DOR3D.
		/// </summary>
		public const uint	JPT_CONTROL_1D3D		= JPT_CONTROL_1D | JPT_CONTROL_3D;

	}
}
