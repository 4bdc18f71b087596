using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// An inspection point is also a shape object with a location, so it can be drawn, located and
	/// named like any other point.
	/// </summary>
	public interface IGCInspectionPoint :
		IGCShapeObject,
		INLPointLocation,
		IGCPoint
	{
		#region Properties

		/// <summary>
		/// Get indicator if this is an inspection point
		/// </summary>
		bool IsInspectionPoint { get; }

		/// <summary>
		/// Get indicator if this is a measured inspection point
		/// </summary>
		bool IsInspectionMeasured { get; }

		/// <summary>
		/// Get indicator if this is a linked inspection point
		/// </summary>
		bool IsLinkedInspection { get; }

		/// <summary>
		/// Get indicator if this is an inspection design point
		/// </summary>
		bool IsInspectionDesign { get; }

		/// <summary>
		/// Get indicator to check if inspection is auto saved
		/// </summary>
		bool IsInspectionAutoSaved { get; }

		/// <summary>
		/// Get flag to check if this is a reinspection
		/// </summary>
		bool IsReinspection { get;  }

		/// <summary>
		/// Get the criteria collection guid for this point
		/// </summary>
		Guid CriteriaCollectionGuid { get; }

		/// <summary>
		/// Get the inspection guid for this measured point
		/// </summary>
		Guid InspectionGuid { get; }

		/// <summary>
		/// Get the design guid that this point check against
		/// </summary>
		Guid DesignGuid { get; }

		/// <summary>
		/// Get the override inspection guid
		/// </summary>
		Guid OverriddenInspectionGuid { get; }

		/// <summary>
		/// Get GPS time of the point created
		/// </summary>
		DateTime GpsTime { get; }

		#endregion
	}
}
