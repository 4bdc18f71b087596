/*
 * Holds a two-point line that also carries text. Besides width, name and text colour, it has flags
 * for arrows, for putting the text over the line and for turning off the line drawing. Its view,
 * hit and extents tests are passed to MapHelper as a line segment, just as in MapLine. It derives
 * from MapObject rather than MapSegment, so it keeps its own endpoint fields.
 */
using System.Drawing;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Map
{
	public class MapLineText : MapObject, IMapObject, IMapSegment, IMapLineSegment, IMapLineText
	{
		protected NLLocation _location1;

		protected NLLocation _location2;

		protected bool _drawArrowsFlag;

		protected bool _textOverLineFlag;

		protected bool _disableLineDrawFlag;

		protected int _lineWidth;

		protected string _name;

		protected Color _textColor;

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

		public bool TextOverLineFlag
		{
			get
			{
				return _textOverLineFlag;
			}
			set
			{
				_textOverLineFlag = value;
			}
		}

		public bool DisableLineDrawFlag
		{
			get
			{
				return _disableLineDrawFlag;
			}
			set
			{
				_disableLineDrawFlag = value;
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

		public Color TextColor
		{
			get
			{
				return _textColor;
			}
			set
			{
				_textColor = value;
			}
		}

		/// <summary>
		/// Both endpoints start invalid. The text colour keeps the default Color value, and unlike
		/// MapLine there is no dash style to initialise.
		/// </summary>
		public MapLineText()
		{
			_location1 = NLLocation.GetInvalidLoc();
			_location2 = NLLocation.GetInvalidLoc();
		}

		/// <summary>
		/// The cast to IMapLineSegment picks the MapHelper overload for line segments, so only
		/// Location1 and Location2 feed the test.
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
			return MapObjectType.LineText;
		}
	}
}
