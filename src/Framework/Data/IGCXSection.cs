/*
 * Cross-section at one station: location, plan azimuth and plane, slopes and polylines filtered by
 * a segment type, offset and extent queries, and lookups that find the point, segment or slope
 * matching one from another cross-section.
 */
using System.Collections.Generic;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCXSection
	{
		double Station { get; }

		NLLocation StationLoc { get; }

		double PlanAzimuth { get; }

		IXSectionPlane XSectionPlane { get; }

		/// <summary>
		/// segType is a raw uint filter; the same kind of value is passed to GetPolylines and
		/// GetBasePolylines.
		/// </summary>
		IEnumerable<IXSectionSlope> GetSlopes(uint segType);
		IEnumerable<IGCPolyline> GetPolylines(uint segType);

		IGCXSection CreateGradeOffsetXSection(double dGradeOffset, ShapeOffsetType eType);

		IEnumerable<IGCPolyline> GetBasePolylines(uint segType);

		NLLocation GetCenterLineLocation();

		NLLocation GetOffsetLoc(double dOffset);

		NLExtents GetXSectionExtent();

		NLExtents GetBaseXSectionExtent();

		NLExtents GetFullXSectionExtents();

		/// <summary>
		/// Returns a flag with two out locations, so callers check it before using loc1 and loc2.
		/// </summary>
		bool GetXSectionSegmentLoc(double dOffset, out NLLocation loc1, out NLLocation loc2);

		IGCSegment OffsetXSectionSegment(IGCSegment segment, double dOffset, ShapeOffsetType eType);

		IGCSegment OffsetXSectionSegment(IGCPoint point1, IGCPoint point2, double dOffset, ShapeOffsetType eType);

		IGCPoint GetSimilarPoint(IGCPoint ptQuery, IGCXSection xsecQuery);
		IGCPoint GetSimilarPoint(IGCPoint ptQuery);
		
		IGCPoint GetSimilarPoint(IGCPoint ptQuery, IGCXSection xsecQuery, bool bUseBasePolylines);

		IGCSegment GetSimilarSegment(IGCSegment segQuery, IGCXSection xsecQuery);

		IXSectionSlope GetSimilarSlope(IXSectionSlope slopeQuery, IGCXSection xsecQuery);

		double GetSegmentSlope(IGCSegment segment, double dXOrign, out double dSplitRight);

		double GetSegmentSlope(NLLocation segLoc1, NLLocation segLoc2, double dXOrign, out double dSplitRight);
	}
}
