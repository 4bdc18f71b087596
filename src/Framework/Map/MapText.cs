/*
 * Places a text string at one map location, with an integer offset and a colour. Its view and
 * extents tests use that single location, and it can never be hit-selected.
 */
using System.Drawing;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Map
{
	public class MapText : MapObject, IMapObject, IMapText
	{
		protected NLLocation _textLocation;

		protected string _text;

		protected Color _textColor;

		protected Point _textOffset;

		public NLLocation TextLocation
		{
			get
			{
				return _textLocation;
			}
			set
			{
				_textLocation = value;
			}
		}

		public Point Offset
		{
			get
			{
				return _textOffset;
			}
			set
			{
				// Point is a value type, so this stores the same X and Y values the caller passed.
				_textOffset = new Point(value.X, value.Y);
			}
		}

		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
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

		public MapText()
		{
			_textLocation = NLLocation.GetInvalidLoc();
			_textOffset = default(Point);
		}

		public override bool IsInView(NLExtents extents)
		{
			return extents.IsPointWithinExtents(_textLocation);
		}

		/// <summary>
		/// Always false, whatever the point or search radius.
		/// </summary>
		public override bool IsSelected(double x, double y, double srchRadius)
		{
			bool result = false;
			return result;
		}

		/// <summary>
		/// The location is added to the extents even when invalid. The return reports whether it
		/// was valid, so a fresh instance returns false.
		/// </summary>
		public override bool UpdateExtents(NLExtents extents)
		{
			extents.AddPoint(_textLocation);
			return _textLocation.IsValid();
		}

		public override MapObjectType GetMapObjectType()
		{
			return MapObjectType.Etext;
		}
	}
}
