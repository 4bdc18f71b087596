namespace Brimeto.TELMELIX.Framework.Data
{
	/// <summary>
	/// A straight segment between two points.
	/// </summary>
	public interface IGCLineSegment : IGCSegment
	{
	}
}
