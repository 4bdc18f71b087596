using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// The name can be changed after creation, and its location comes from INLPointLocation.
	/// </summary>
	public interface IGCPoint : IGCShapeObject, INLPointLocation
	{
		#region Properties
		/// <summary>
		/// Get or set the name for a point
		/// </summary>
		string Name { get; set; }
		#endregion

		#region Methods
		/// <summary>
		/// Check if this point is control point
		/// </summary>
		/// <returns>True if this point is control point, false otherwise</returns>
		bool IsControlPoint();

		/// <summary>
		/// Check if this point is a stakeout point
		/// </summary>
		bool IsStakeoutPoint();
		#endregion
	}
}
