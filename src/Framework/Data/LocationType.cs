namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Implicit values 0, 1 and 2; reordering the members changes them.
	/// </summary>
	public enum LocationType
	{
		/// <summary>
		/// Inside of surface
		/// </summary>
		LT_IN,
		/// <summary>
		/// On surface
		/// </summary>
		LT_ON,
		/// <summary>
		/// Outside of surface
		/// </summary>
		LT_OUTSIDE
	}
}
