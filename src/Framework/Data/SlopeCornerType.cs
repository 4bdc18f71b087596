namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Types of slopes connecting at a template corner.
	/// </summary>
	public enum SlopeCornerType
	{
		/// <summary>
		/// Values are explicit from 0 to 2.
		/// </summary>
		NO_SLOPE_CORNER = 0,
		SLOPE_INSIDE_CORNER = 1,
		SLOPE_OUTSIDE_CORNER = 2
	}
}
