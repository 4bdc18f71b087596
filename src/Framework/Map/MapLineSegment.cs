/*
 * A straight path piece that adds nothing to MapSegment.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Map
{
	public class MapLineSegment : MapSegment, IMapSegment, IMapLineSegment
	{
		public MapLineSegment()
		{
		}
	}
}
