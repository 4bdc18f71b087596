namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// Surface offset types
	/// </summary>
	public enum SurfaceOffsetType
	{
		/// <summary>
		/// -1 marks an unknown type, set apart from the valid 0 and 1.
		/// </summary>
		unknown = -1,
		vertical = 0,
		perpendicular = 1
	}
}
