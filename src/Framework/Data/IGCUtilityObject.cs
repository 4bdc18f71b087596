/*
 * Contracts for utility networks: IGCUtilityObject holds the identity, network and
 * inspection-collection data shared by utility line polylines and node points; node points
 * specialise into manholes and junction boxes; IGCUtilityRunPolyline is a polyline that contains
 * other shape objects, walks them with GetFirstObject and GetNextObject, and finds them by object
 * id.
 */
using System;
using System.Collections.Generic;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCUtilityLinePolyline : IGCUtilityObject, IGCReadonlyPolyline, IGCPolyline
	{
		#region Properties

		string Description { get; }

		double UnitLength { get; }

		double Length { get; }
		
		double Slope { get; }

		/// <summary>
		/// Nullable, so a line can lack a slope tolerance or minimum slope and callers must handle
		/// that case.
		/// </summary>
		double? SlopeTolerance { get; }

		double? MinimumSlope { get; }

		#endregion

		#region Methods
		bool ContainsObject(IGCShapeObject shapeObj);

		SupportedUtilityLineType LineType { get; }

		bool Reverse();

		double Station(NLLocation location);

		double Elevation(NLLocation location);

		bool HasBell { get; }
		#endregion
	}

	public interface IGCUtilityRun : INLFormattableSmartString
	{
		#region Properties

		string Name { get; }

		string Description { get; }

		Guid ProjectGuid { get; }

		Guid ObjectGuid { get; }

		#endregion

		#region Methods
		/// <summary>
		/// A run offers ContainsObject too but, unlike the run polyline, is not itself a shape
		/// object.
		/// </summary>
		bool ContainsObject(IGCShapeObject shapeObj);
		#endregion
	}

	public interface IGCUtilityRunPolyline : IGCReadonlyPolyline, IGCPolyline
	{
		#region Properties

		SupportedUtilityLineType LineTypes { get; }

		string Description { get; }

		#endregion

		#region Methods
		bool ContainsObject(IGCShapeObject shapeObj);

		bool Reverse();

		/// <summary>
		/// Returns a flag alongside the out value, so callers check it before using nextObj.
		/// </summary>
		bool GetNextObject(IGCShapeObject currentSelectedObj, out IGCShapeObject nextObj);

		IGCShapeObject GetFirstObject();

		IGCShapeObject GetLineObjectByObjectId(Guid objectId);

		IGCShapeObject GetPointObjectByObjectId(Guid objectId);

		double Station(NLLocation location);

		/// <summary>
		/// Both this and GetSideOffPolyline may return null, so callers must handle a missing
		/// station or side.
		/// </summary>
		double? GetStationTangentOfNode(IGCUtilityNodePoint node);

		Brimeto.Notelib.NLMath.SideType? GetSideOffPolyline(IGCUtilityNodePoint node, NLLocation loc);
		#endregion
	}

	public interface IGCUtilityNodePoint : IGCUtilityObject, IGCPoint
	{
		string Description { get; }

		SupportedUtilityNodeType NodeType { get; }

		double Orientation { get; }

		double InvertElevation { get; }

		double RimElevation { get; }
	}

	public interface IGCUtilityNodeManhole : IGCUtilityNodePoint
	{
		double CenterDiatance { get; }

		bool CenterEntrance { get; }

		double Diameter { get; }

		bool IsEccentric { get; }

		string MeasurementSide { get; }

		double Thickness { get; }
	}

	public interface IGCUtilityNodeJunctionBox : IGCUtilityNodePoint
	{
		double CenterAngle { get; }

		double CenterDiatance { get; }

		bool CenterEntrance { get; }

		double Length { get; }

		double Thickness { get; }

		double Width { get; }
	}

	public interface IGCUtilityObject
	{
		Guid ProjectGuid { get; }

		Guid ObjectGuid { get; }

		NLSmartString DisplayObjectTypeString { get; }

		NLSmartString NetworkTypeString { get; }

		string NetworkName { get; }

		SupportedNetworkType NetworkType { get; }

		Guid InspectionCollectionGuid { get; }

		IEnumerable<IGCInspectionDesignCriterion> InspectionCollection { get; }

		/// <summary>
		/// Keyed by guid, so each collection appears once.
		/// </summary>
		Dictionary<Guid, NLSmartString> AllInspectionCollections { get; }

		uint MaterialProperties { get; }

		uint SiteImprovement { get; }

		/// <summary>
		/// Nullable; callers must handle the absence of a tolerance.
		/// </summary>
		double? XYTolerance { get; }
	}

}
