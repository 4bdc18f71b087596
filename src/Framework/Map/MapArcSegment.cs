/*
 * Stores one arc piece of a path. It reuses the two endpoints from MapSegment and adds a radius
 * location and a Left flag.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Map
{
	public class MapArcSegment : MapSegment, IMapSegment, IMapArcSegment
	{
		protected NLLocation _radiusLocation;

		protected bool _left;

		public NLLocation RadiusLocation
		{
			get
			{
				return _radiusLocation;
			}
			set
			{
				_radiusLocation = value;
			}
		}

		public bool Left
		{
			get
			{
				return _left;
			}
			set
			{
				_left = value;
			}
		}

		/// <summary>
		/// Recomputed on every read as RadiusLocation.Inverse(Location1) and never cached, so
		/// setting either location changes it.
		/// </summary>
		public double Radius
		{
			get
			{
				return _radiusLocation.Inverse(_location1);
			}
		}

		public MapArcSegment()
		{
			_radiusLocation = NLLocation.GetInvalidLoc();
			_left = false;
		}
	}
}
