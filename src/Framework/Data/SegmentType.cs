/*
 * Line and arc segment kinds, plan and vertical, numbered 0–3.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public enum SegmentType
	{
		ST_LINE,
		ST_ARC,
		ST_VERTICAL_LINE,
		ST_VERTICAL_ARC
	}
}
