/*
 * A line segment with length and final azimuth that returns another stationed segment for a given
 * offset.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public interface IGCStationedSegment : IGCSegment, IGCLineSegment
	{
		#region Properties
		double FinalAzimuth { get; }

		double Length { get; }
		#endregion

		#region Methods
		IGCStationedSegment GetOffsetSegment(double offset);
		#endregion
	}
}
