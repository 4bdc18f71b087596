/*
 * Holds a straight two-point line with a width, name, arrow flag and dash style. It hands its
 * view, hit and extents tests to MapHelper. It derives from MapObject rather than MapSegment, so
 * it keeps its own endpoint fields.
 */
using System.Drawing.Drawing2D;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Map
{
	public class MapLine : MapObject, IMapObject, IMapSegment, IMapLineSegment, IMapLine
	{
		protected NLLocation _location1;

		protected NLLocation _location2;

		protected bool _drawArrowsFlag;

		protected int _lineWidth;

		protected string _name;

		/// <summary>
		/// Unlike the other fields this one is private, so subclasses reach it only through the
		/// DashStyle property.
		/// </summary>
		private DashStyle _dashStyle;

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

		public bool DrawArrowsFlag
		{
			get
			{
				return _drawArrowsFlag;
			}
			set
			{
				_drawArrowsFlag = value;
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

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public DashStyle DashStyle
		{
			get
			{
				return _dashStyle;
			}
			set
			{
				_dashStyle = value;
			}
		}

		/// <summary>
		/// Both endpoints start invalid and stay that way until set, so an unset line passes
		/// invalid locations to MapHelper. The dash style starts as solid.
		/// </summary>
		public MapLine()
		{
			_location1 = NLLocation.GetInvalidLoc();
			_location2 = NLLocation.GetInvalidLoc();
			DashStyle = DashStyle.Solid;
		}

		/// <summary>
		/// The cast to IMapLineSegment picks the MapHelper overload for line segments. The same
		/// cast is used in IsSelected and UpdateExtents.
		/// </summary>
		public override bool IsInView(NLExtents extents)
		{
			return MapHelper.IsInView(extents, (IMapLineSegment)this);
		}

		public override bool IsSelected(double x, double y, double srchRadius)
		{
			return MapHelper.IsSelected(x, y, srchRadius, (IMapLineSegment)this);
		}

		public override bool UpdateExtents(NLExtents extents)
		{
			return MapHelper.UpdateExtents(extents, (IMapLineSegment)this);
		}

		public override MapObjectType GetMapObjectType()
		{
			return MapObjectType.Line;
		}
	}
}
