/*
 * Represents a line given by a start point and an azimuth, with no end point. The view and extents
 * tests look only at the start point, and hit testing never selects it.
 */
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Map
{
	public class MapInfiniteLine : MapObject, IMapObject, IMapInfiniteLine
	{
		protected NLLocation _startLocation;

		protected double _azimuth;

		protected int _lineWidth;

		public NLLocation StartLocation
		{
			get
			{
				return _startLocation;
			}
			set
			{
				_startLocation = value;
			}
		}

		public int LineWidth
		{
			get
			{
				return _lineWidth;
			}
			set
			{
				_lineWidth = value;
			}
		}

		public double Azimuth
		{
			get
			{
				return _azimuth;
			}
			set
			{
				_azimuth = value;
			}
		}

		public MapInfiniteLine()
		{
			_startLocation = NLLocation.GetInvalidLoc();
		}

		/// <summary>
		/// The azimuth plays no part here, so the result depends only on whether the start point
		/// lies within the extents.
		/// </summary>
		public override bool IsInView(NLExtents extents)
		{
			return extents.IsPointWithinExtents(_startLocation);
		}

		public override bool IsSelected(double x, double y, double srchRadius)
		{
			return false;
		}

		/// <summary>
		/// The start point is added before its validity is checked. The return tells the caller
		/// whether it was a real location, so a fresh instance returns false.
		/// </summary>
		public override bool UpdateExtents(NLExtents extents)
		{
			extents.AddPoint(_startLocation);
			return _startLocation.IsValid();
		}

		public override MapObjectType GetMapObjectType()
		{
			return MapObjectType.InfiniteLine;
		}
	}
}
