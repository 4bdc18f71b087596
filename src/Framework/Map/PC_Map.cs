/*
 * Map points and arcs carry geometry plus display settings and answer three questions: whether
 * they lie inside a view box, whether a search circle around a pick position touches them, and how
 * they enlarge a bounding box. MapHelper holds the segment math, building an NLArcSegment from an
 * arc's two end locations, its radius location and its Left flag so arcs can be measured against
 * NLExtents. MapArc passes its view and extent checks to MapHelper by casting itself to
 * IMapArcSegment, while MapPoint works on its single location directly. MapObject holds the
 * colour, selection and always-draw state common to both.
 */
using System;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.Map
{
    /// <summary>
    /// Stateless geometry routines shared by map segment types; each overload is chosen by whether
    /// the argument is a line or an arc segment.
    /// </summary>
    public static class MapHelper
    {

        /// <summary>
        /// The two endpoints are handed over as box corners, so the test is made on the segment's
        /// bounding box rather than on the segment line itself.
        /// </summary>
        public static bool IsInView(NLExtents extents, IMapLineSegment lineSegment)
        {
            return !(extents.IsBoxOutOfExtents(lineSegment.Location1, lineSegment.Location2));
        }

        public static bool IsInView(NLExtents extents, IMapArcSegment arcSegment)
        {
            // The same NLArcSegment construction appears in all three arc routines here, so a
            // change to how an arc is built must be made in each.
            NLArcSegment arc = new NLArcSegment(arcSegment.Location1,arcSegment.RadiusLocation, arcSegment.Location2, arcSegment.Left, false, 0, 0);
            NLExtents arcExtent = new NLExtents();
            // A zero-length arc skips GetExtents and stands in as the single point Location1,
            // giving it a box of zero size.
            if (!NLMath.IsZeroDistance(arc.Length))
            {
                arcExtent.UnionExtents(arc.GetExtents());
            }
            else
            {
                arcExtent.AddPoint(arcSegment.Location1);
            }
            // The arc is in view unless its whole box, given by bottom-left and top-right corners,
            // lies outside the view extents.
            return !(extents.IsBoxOutOfExtents(arcExtent.GetBottomLeft(), arcExtent.GetTopRight()));
        }

        public static bool IsSelected(double x, double y, double srchRadius, IMapLineSegment lineSegment)
        {
            NLMath.ISCIRCLEONLINE bIsOnLine = NLMath.IsCircleOnLine(lineSegment.Location1, lineSegment.Location2, x, y, srchRadius);
          
	        bool returnVal;
	        // The enum result is read as an integer; values 1 through 4 count as a hit and every
	        // other value, including 0, as a miss.
	        int onLineState = (int)bIsOnLine;
	        if( onLineState >= 1 && onLineState <= 4 )
            {
		        returnVal =  true;
	        }
            else
            {
		        returnVal = false;
            }
            return returnVal;
        }

        public static bool IsSelected(double x, double y, double srchRadius, IMapArcSegment arcSegment)
        {
            NLArcSegment arc = new NLArcSegment(arcSegment.Location1, arcSegment.RadiusLocation, arcSegment.Location2, arcSegment.Left, false, 0, 0);
            // Hit testing of arcs is left entirely to NLArcSegment.IsSelected with the same pick
            // position and radius.
            return arc.IsSelected(x, y, srchRadius);
        }

        /// <summary>
        /// Returns true for any input, without checking whether either endpoint is a valid
        /// location.
        /// </summary>
        public static bool UpdateExtents(NLExtents extents, IMapLineSegment lineSegment)
        {
            extents.AddPoint(lineSegment.Location1);
            extents.AddPoint(lineSegment.Location2);
            return true;
        }

        /// <summary>
        /// Uses the same zero-length rule as the arc IsInView, so a degenerate arc adds only
        /// Location1; the result is true in every case.
        /// </summary>
        public static bool UpdateExtents(NLExtents extents, IMapArcSegment arcSegment)
        {
            bool bRet = true;
            NLArcSegment arc = new NLArcSegment(arcSegment.Location1, arcSegment.RadiusLocation, arcSegment.Location2, arcSegment.Left, false, 0, 0);
            if (!NLMath.IsZeroDistance(arc.Length))
            {
                extents.UnionExtents(arc.GetExtents());
            }
            else
            {
                extents.AddPoint(arcSegment.Location1);
            }        
	        return bRet;
        }

    }

    /// <summary>
    /// Base for drawable map objects: subclasses supply the geometry tests and type, and this class
    /// stores only display state.
    /// </summary>
    public abstract class MapObject : IMapObject
    {
        #region Protected Fields

        /// <summary>
        /// Plain storage behind the Color, SelectFlag and AlwaysDrawFlag properties; setters apply
        /// no checks.
        /// </summary>
        protected Color _color;
        protected bool _selected;
        protected bool _bAlwaysDraw;

        #endregion

        #region Abstract IMapObject Members
        public abstract bool IsInView(NLExtents extents);
        public abstract bool IsSelected(double x, double y, double srchRadius);
        public abstract bool UpdateExtents(NLExtents extents);
        public abstract MapObjectType GetMapObjectType();
        #endregion

        public MapObject()
        {
        }

        public bool SelectFlag
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
            }
        }

        public Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
            }
        }

        public bool AlwaysDrawFlag
        {
            get
            {
                return _bAlwaysDraw;
            }
            set
            {
                _bAlwaysDraw = value;
            }
        }
    }

    /// <summary>
    /// A single map position with a label, text colour, sizes for normal and selected drawing, and
    /// an optional icon or bitmap.
    /// </summary>
    public class MapPoint : MapObject, IMapObject, IMapPoint
    {
        #region Protected Fields

        protected NLLocation _location;
        protected String _name;
        protected Color _textColor;
        protected int _pointWidth;
        protected int _selectedWidth;
        protected Icon _icon;
        protected Bitmap _bitmap;
        protected bool _isFilled;

        #endregion

        public MapPoint()
        {
            // Starting from an invalid location makes UpdateExtents return false until Location is
            // assigned.
            _location = NLLocation.GetInvalidLoc();
            _name = "";
            _isFilled = false;
        }

        public NLLocation Location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
            }
        }

        public String Name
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

        public int PointWidth
        {
            get
            {
                return _pointWidth;
            }
            set
            {
                _pointWidth = value;
            }
        }

        public int SelectedWidth
        {
            get
            {
                return _selectedWidth;
            }
            set
            {
                _selectedWidth = value;
            }
        }

        public Icon Icon
        {
            get
            {
                return _icon;
            }
            set
            {
                _icon = value;
            }
        }

        public Bitmap Bitmap
        {
            get
            {
                return _bitmap;
            }
            set
            {
                _bitmap = value;
            }
        }     

        public bool IsFilled
        {
            get
            {
                return _isFilled;
            }
            set
            {
                _isFilled = value;
            }
        }
      

        #region IMapObject Members

        public override bool IsInView(NLExtents extents)
        {
            return extents.IsPointWithinExtents(_location);
        }

        public override bool IsSelected(double x, double y, double srchRadius)
        {
            // Straight-line distance from the pick position; for location (0,0), pick (3,4) and
            // radius 5 the distance is exactly 5.
            double distance = Math.Sqrt((_location.x - x) * (_location.x - x) + (_location.y - y) * (_location.y - y));
            // The comparison is strict, so in the example above a distance equal to the radius
            // does not select the point.
            return (distance < srchRadius);
        }

        public override bool UpdateExtents(NLExtents extents)
        {   
            extents.AddPoint(_location);
            // The return value reports only whether this point's location is valid.
            return _location.IsValid();
        }

        public override MapObjectType GetMapObjectType()
        {
            // The type starts as None and is then set to Point, so the method always returns
            // Point.
            MapObjectType type = MapObjectType.None;
            if( type == MapObjectType.None)
                type = MapObjectType.Point;
            return type;
        }
        #endregion
    }

    /// <summary>
    /// An arc drawn between Location1 and Location2 with its curve set by RadiusLocation and Left,
    /// plus line width, dash and arrow options.
    /// </summary>
    public class MapArc : MapObject, IMapObject, IMapSegment, IMapArcSegment, IMapArc
    {
        #region IMapArc Members

        protected NLLocation _radiusLocation;
        protected NLLocation _location1;
        protected NLLocation _location2;
        protected bool _left;
        protected bool _drawArrowsFlag;
        protected bool _drawWithDash;
        protected int _lineWidth;

        #endregion

        /// <summary>
        /// All three locations start invalid; width, Left and the drawing flags keep their default
        /// values until set.
        /// </summary>
        public MapArc()
        {
            _radiusLocation = NLLocation.GetInvalidLoc();
            _location1 = NLLocation.GetInvalidLoc();
            _location2 = NLLocation.GetInvalidLoc();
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

        /// <summary>
        /// Passed with the three locations into every NLArcSegment that MapHelper builds for this
        /// arc.
        /// </summary>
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

        public bool DrawWithDash
        {
            get
            {
                return _drawWithDash;
            }
            set
            {
                _drawWithDash = value;
            }
        }

        #region MapObject implementation

        public override bool IsInView(NLExtents extents)
        {
            // The cast makes the compiler pick the IMapArcSegment overload of MapHelper.IsInView.
            return MapHelper.IsInView(extents, (IMapArcSegment)this);
        }

        public override bool IsSelected(double x, double y, double srchRadius)
        {
            bool retVal = false;
            return retVal;
        }

        public override bool UpdateExtents(NLExtents extents)
        {
            // Delegates to the arc overload, which returns true whatever the arc's size.
            return MapHelper.UpdateExtents(extents, (IMapArcSegment)this);
        }

        public override MapObjectType GetMapObjectType()
        {
            // Set the same way as in MapPoint, so the result is always Arc.
            MapObjectType type = MapObjectType.None;
            if( type == MapObjectType.None)
                type = MapObjectType.Arc;

            return type;
        }
        #endregion
    }//end class MapArc
}
