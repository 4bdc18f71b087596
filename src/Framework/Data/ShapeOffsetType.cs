namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Shape offset types
	/// </summary>
	public enum ShapeOffsetType
	{
		/// <summary>
		/// Unknown
		/// </summary>
		UNKNOWN = -1,

		/// <summary>
		/// Vertical
		/// </summary>
		VERTICAL = 0,

		/// <summary>
		/// Perpendicular to the shape
		/// </summary>
		PERPENDICULAR
	}
}
