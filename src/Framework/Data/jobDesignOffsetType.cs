/*
 * Unknown is -1, so Vertical takes 0 and Perpendicular takes 1.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum jobDesignOffsetType
	{
	    jobDesignOffset_UnknownType = -1,
	    jobDesignOffset_Vertical,
	    jobDesignOffset_Perpendicular,
	}
}
