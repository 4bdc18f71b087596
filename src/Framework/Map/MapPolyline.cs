/*
 * Builds a polyline from an ordered list of line and arc segments and answers map queries over it.
 * Points added one at a time are chained: the first waits in _firstPoint until a second arrives,
 * and each later point becomes a line starting at the previous segment's end. Arcs are translated
 * so they start at the current end, while AddSegment appends without any joining. GetPolySeg
 * converts the segments into an SCS900Polyline, and the view, selection and extents methods each
 * walk the segments and delegate lines and arcs to MapHelper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.Map
{
    public class MapPolyline : MapObject, IMapObject, IMapPolyLine
    {
        /// <summary>
        /// Kept in drawing order; AddPoint and AddArc read the last entry's Location2 as the start
        /// of the next piece.
        /// </summary>
        protected List<IMapSegment> _segments = new List<IMapSegment>();

        protected bool _drawArrowsFlag;

        protected string _name;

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

        /// <summary>
        /// A point added while no segment exists waits here; AddPoint and AddArc clear it when they
        /// build the first segment, but AddSegment leaves it untouched.
        /// </summary>
        protected NLLocation _firstPoint;

        protected int _lineWidth;

        public IEnumerable<IMapSegment> GetSegments()
        {
            return _segments;
        }

        /// <summary>
        /// Only MapLineSegment and MapArcSegment are converted, in list order; any other segment
        /// type is skipped. ReStation runs once, after every segment is in.
        /// </summary>
        public SCS900Polyline GetPolySeg()
        {
            SCS900Polyline result = new SCS900Polyline();
            
            foreach(IMapSegment item in _segments)
            {
                MapLineSegment line;
                if ((line = item as MapLineSegment) != null)
                {
                    result.AddSegment(new NLLineSegment (line.Location1, line.Location2, false, 0, 0));
                    continue;
                }
                
                MapArcSegment arc;
                if ((arc = item as MapArcSegment) != null)
                {
                    result.AddSegment(new NLArcSegment(arc.Location1, arc.RadiusLocation, arc.Location2, arc.Left, false, 0, 0));
                    continue;
                }
            }
            result.ReStation();
            
            return result;
        }

        public void AddSegment(IMapSegment segment)
        {
            _segments.Add(segment);
        }

        /// <summary>
        /// Trace: AddPoint(A) only stores A; AddPoint(B) adds A→B; AddPoint(C) adds B→C. So a
        /// single point yields no segments at all.
        /// </summary>
        public void AddPoint(NLLocation loc)
        {
            MapLineSegment lineSeg = null;

            // With segments present, the new line starts at the last segment's end point.
            if(!(_segments.Count() == 0))
            {
                lineSeg = new MapLineSegment();
                lineSeg.Location1 = _segments.Last().Location2;
                lineSeg.Location2 = loc;
                _segments.Add(lineSeg);
                
                return;
            }
            
            if(!(_firstPoint == null)) // Second point
            {
                lineSeg = new MapLineSegment();
                lineSeg.Location1 = _firstPoint;
                lineSeg.Location2 = loc;
                _segments.Add(lineSeg);
                _firstPoint = null;
                
                return;
            }
            
            // If is the first point, set _firstPoint variable
            _firstPoint = loc;
        }

        /// <summary>
        /// The start point is the last segment's end or, failing that, the pending first point;
        /// with neither, the arc is added unchanged. Otherwise the azimuth and offset from
        /// arc.Location1 to that point are applied to all three arc locations, moving the arc
        /// rigidly in 2D so it starts there.
        /// </summary>
        public void AddArc(IMapArcSegment arc)
        {
            NLLocation loc;
            if(!(_segments.Count() == 0))
            {
                loc = _segments.Last().Location2;
            }
            else
            {
                // If first element
                if(_firstPoint == null)
                {
                    _segments.Add(arc);
                    return;
                }
                loc = _firstPoint;
                // Consumed here so the pending point is not later turned into a line segment as
                // well.
                _firstPoint = null;
            }
            
            double offset;
            bool flag;
            // The out value is used below as the traversal distance; if it comes back as a missing
            // value no move is possible, so the arc is appended as given.
            double azimuth = arc.Location1.Inverse(loc, out offset);
            flag = NLConstants.IsMissingValue(offset);
            
            if (flag)
            {
                _segments.Add(arc);
                return;
            }
            // These assignments change the passed-in arc object itself, so the caller's arc is
            // moved too.
            arc.Location1 = arc.Location1.Traverse2D(offset, azimuth);
            arc.Location2 = arc.Location2.Traverse2D(offset, azimuth);
            arc.RadiusLocation = arc.RadiusLocation.Traverse2D(offset, azimuth);
            _segments.Add(arc);
            return;
            
        }

        /// <summary>
        /// Returns true at the first line or arc MapHelper reports in view; other segment types are
        /// ignored, and an empty polyline is never in view.
        /// </summary>
        public override bool IsInView(NLExtents extents)
        {
            bool flag = false;
            foreach (IMapSegment mapSegment in _segments)
            {
                IMapLineSegment mapSegment2;
                if (((mapSegment2 = mapSegment as IMapLineSegment) != null) && MapHelper.IsInView(extents, mapSegment2))
                {
                    flag = true;
                    break;
                }
                IMapArcSegment mapSegment3;
                if (((mapSegment3 = mapSegment as IMapArcSegment) != null) && MapHelper.IsInView(extents, mapSegment3))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Hit test stops at the first line or arc MapHelper finds within srchRadius of (x, y),
        /// with the same type filtering as IsInView.
        /// </summary>
        public override bool IsSelected(double x, double y, double srchRadius)
        {
            bool flag = false;
            foreach (IMapSegment mapSegment in _segments)
            {
                IMapLineSegment mapSegment2;
                if (((mapSegment2 = mapSegment as IMapLineSegment) != null) && MapHelper.IsSelected(x, y, srchRadius, mapSegment2))
                {
                    flag = true;
                    break;
                }
                IMapArcSegment mapSegment3;
                if (((mapSegment3 = mapSegment as IMapArcSegment) != null) && MapHelper.IsSelected(x, y, srchRadius, mapSegment3))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Fails fast: the first segment whose MapHelper update returns false ends the loop, so
        /// later segments are not added to the extents. An empty polyline returns true and leaves
        /// extents unchanged.
        /// </summary>
        public override bool UpdateExtents(NLExtents extents)
        {
            bool flag = true;
            foreach (IMapSegment mapSegment in _segments)
            {
                IMapLineSegment mapSegment2;
                IMapArcSegment mapSegment3;
                if ((((mapSegment2 = mapSegment as IMapLineSegment) != null) && !MapHelper.UpdateExtents(extents, mapSegment2)) || (((mapSegment3 = mapSegment as IMapArcSegment) != null) && !MapHelper.UpdateExtents(extents, mapSegment3)))
                {
                    flag = false;
                    break;
                }
            }
            return flag;
        }

        public override MapObjectType GetMapObjectType()
        {
            MapObjectType result = MapObjectType.Polyline;
            return result;
        }       
    }
}
