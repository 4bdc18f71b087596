/*
 * Pairs a segment with a polyline, both exposed as read-only properties.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCPolylineSegment
	{
		#region Properties
		IGCSegment Segment { get; }
		IGCPolyline Line { get; }
		#endregion
	}
}
