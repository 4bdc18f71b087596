namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Roadway slope types
	/// </summary>
	public enum SlopeType
	{
		/// <summary>
		/// Old: SL_CUT. Also known as "element", "segment", "tangent", or "template line"
		/// </summary>
		Cut = 0,
		/// <summary>
		/// OLD: SL_FILL
		/// </summary>
		Fill = 1,
		/// <summary>
		/// OLD: SL_MATERIAL
		/// </summary>
		Material = 2,
		/// <summary>
		/// No slope
		/// </summary>
		None = 3
	}
}
