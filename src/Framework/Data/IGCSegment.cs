/*
 * A segment between two points that carries its station range, type and color, and measures
 * distance to a location.
 */
using System.Drawing;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCSegment
	{
		#region Properties
		IGCPoint Point1 { get; }
		IGCPoint Point2 { get; }

		double StartStation { get; }
		double EndStation { get; }
		SegmentType Type { get; }
		#endregion

		#region Methods
		double DistanceFrom(NLLocation loc);
		Color SegmentColor { get;}
		#endregion
	}
}
