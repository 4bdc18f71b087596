/*
 * Report option bits as uint constants. The twenty items each occupy one bit, from 0x01 up to
 * 0x80000, and REPORT_ITEM_NONE is zero. A selection is the OR of the wanted items; for example,
 * NEE, CUTFILL and TOLERANCE together give 0x0B.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public static class StakeReportOptionItem
	{
		public const uint	REPORT_ITEM_NONE							= (0x00);
		public const uint	REPORT_ITEM_NEE								= (0x01);
		public const uint	REPORT_ITEM_CUTFILL							= (0x02);
		public const uint	REPORT_ITEM_GROUND_ELEV						= (0x04);
		public const uint	REPORT_ITEM_TOLERANCE						= (0x08);
		public const uint	REPORT_ITEM_DESIGN_POINT					= (0x10);
		public const uint	REPORT_ITEM_DESIGN_ELEVATION					= (0x20);
		public const uint	REPORT_ITEM_DESIGN_DEVIATION				= (0x40);
		public const uint	REPORT_ITEM_SLOPE							= (0x80);
		public const uint	REPORT_ITEM_STATION_OFFSET					= (0x100);
		public const uint	REPORT_ITEM_STAKEOUT_INFORMATION				= (0x200);
		public const uint	REPORT_ITEM_STAKEOUT_CATCHPOINT_STORY		= (0x400);
		public const uint	REPORT_ITEM_ROAD_MARKED_ELEVATION			= (0x800);
		public const uint	REPORT_ITEM_ROAD_FEATURE					= (0x1000);
		public const uint	REPORT_ITEM_ROAD_XSECTION_STORYBOARD			= (0x2000);
		public const uint	REPORT_ITEM_ROAD_FEATURE_STORYBOARD			= (0x4000);
		public const uint	REPORT_ITEM_POINT_NAME_CODE					= (0x8000);
		public const uint	REPORT_ITEM_STAKEOUT_DUALCATCHPOINT_STORY	= (0x10000);
		public const uint	REPORT_ITEM_STAKEOUT_BATTERRAIL_INFO		= (0x20000);
		public const uint	REPORT_ITEM_STAKEMARK_INFO					= (0x40000);
		/// <summary>
		/// This is the highest bit in use, bit 19. A new item must take 0x100000 or higher to stay
		/// distinct.
		/// </summary>
		public const uint	REPORT_ITEM_ROAD_MEASURED_STATIONOFFSET_INFO = (0x80000);
	}
}
