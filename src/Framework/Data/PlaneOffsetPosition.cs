/*
 * Two-value enum saying whether something is above or below a plane.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum PlaneOffsetPosition
	{
		AbovePlane	= 0,
		BelowPlane	= 1
	};
}
