/*
 * Read-only view of a polyline: counts, closed flag, indexed points, horizontal and vertical
 * segments, station range and a POB location.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCReadonlyPolyline : IGCShapeObject
	{
		#region Properties
		int PointCount { get; }
		int SegmentCount { get; }

		bool Closed { get; }

		IGCSegment GetSegment(int index);

		IGCPoint GetPoint(int index);

		double StationOrigin { get; }
        double EndStation { get; }

        int VerticalSegCount { get; }

		IGCSegment GetVSegment(int index);

		NLLocation POB { get; }
		#endregion
	}
}
