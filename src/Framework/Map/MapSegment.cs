/*
 * Abstract base that stores the two endpoints shared by MapLineSegment and MapArcSegment. Unlike
 * MapLine it is not a MapObject and has no view or hit tests.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Map
{
	public abstract class MapSegment : IMapSegment
	{
		protected NLLocation _location1;

		protected NLLocation _location2;

		public NLLocation Location1
		{
			get
			{
				return _location1;
			}
			set
			{
				_location1 = value;
			}
		}

		public NLLocation Location2
		{
			get
			{
				return _location2;
			}
			set
			{
				_location2 = value;
			}
		}

		/// <summary>
		/// Both start invalid, so an unset segment can be detected with IsValid.
		/// </summary>
		public MapSegment()
		{
			_location1 = NLLocation.GetInvalidLoc();
			_location2 = NLLocation.GetInvalidLoc();
		}
	}
}
