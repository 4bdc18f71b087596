/*
 * Checks map geometry objects: whether they touch a view box, whether a tap selects them, how they
 * grow an extents box, and how a polyline joins lines and arcs and becomes a polyseg.
 */
using System;
using System.Linq;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Map;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Map
{
    public class MapObjectTests
    {
        /// <summary>
        /// Builds an extents box from its lower-left and upper-right corners.
        /// </summary>
        private static NLExtents Box(double left, double bottom, double right, double top)
        {
            NLExtents box = new NLExtents();
            box.AddPoint(new NLLocation(left, bottom));
            box.AddPoint(new NLLocation(right, top));
            return box;
        }

        [Fact]
        public void PointLineAndArc_ReportViewTapAndExtents()
        {
            MapPoint point = new MapPoint { Location = new NLLocation(3, 4) };
            MapLine line = new MapLine { Location1 = new NLLocation(0, 0), Location2 = new NLLocation(10, 0) };
            // quarter circle of radius 5 turning left from (0,0) round (0,5) to (5,5)
            MapArc arc = new MapArc { Location1 = new NLLocation(0, 0), RadiusLocation = new NLLocation(0, 5), Location2 = new NLLocation(5, 5), Left = true };

            // (3, 4) lies inside 0..5, but x = 3 is left of a box starting at 4.
            Assert.True(point.IsInView(Box(0, 0, 5, 5)));
            Assert.False(point.IsInView(Box(4, 4, 8, 8)));
            // The line crosses the box even though neither end lies inside it.
            Assert.True(line.IsInView(Box(2, -1, 3, 1)));
            Assert.False(line.IsInView(Box(2, 2, 3, 3)));
            // The arc ends at (5, 5), inside 4..6; it never exceeds 5 in x or y, so it misses a
            // box starting at 6.
            Assert.True(arc.IsInView(Box(4, 4, 6, 6)));
            Assert.False(arc.IsInView(Box(6, 6, 9, 9)));

            // The distance from (0, 0) to (3, 4) is sqrt(9 + 16) = 5, so radius 5 is not enough
            // and 5.01 is.
            Assert.False(point.IsSelected(0, 0, 5.0));     // the distance must be below the radius
            Assert.True(point.IsSelected(0, 0, 5.01));
            // (5, 0.5) is 0.5 from the line, within the radius of 1.
            Assert.True(line.IsSelected(5, 0.5, 1.0));
            Assert.True(line.IsSelected(10.5, 0, 1.0));    // near an end
            Assert.False(line.IsSelected(5, 3, 1.0));
            // (13, 0) lies on the line's extension, 3 past its end.
            Assert.False(line.IsSelected(13, 0, 1.0));      // on the extension only

            NLExtents extents = new NLExtents();
            // The point adds (3, 4) and the line adds 0..10 along x, so top is 4.
            Assert.True(point.UpdateExtents(extents));
            Assert.True(line.UpdateExtents(extents));
            Assert.Equal(0, extents.Left, 9);
            Assert.Equal(10, extents.Right, 9);
            Assert.Equal(4, extents.Top, 9);
            Assert.True(arc.UpdateExtents(extents));
            // The quarter circle spans y from 0 to 5, raising top to 5.
            Assert.Equal(5, extents.Top, 6);
            Assert.Equal(0, extents.Bottom, 6);

            Assert.Equal(MapObjectType.Point, point.GetMapObjectType());
            Assert.Equal(MapObjectType.Arc, arc.GetMapObjectType());
        }

        [Fact]
        public void PointWithoutLocation_AddsNoValidExtents()
        {
            // A point without a location adds nothing, and UpdateExtents reports false.
            Assert.False(new MapPoint().UpdateExtents(new NLExtents()));
        }

        [Fact]
        public void ZeroLengthArc_CountsAsItsStartPoint()
        {
            // The start, centre and end coincide, giving a zero-length arc.
            MapArc arc = new MapArc { Location1 = new NLLocation(2, 2), RadiusLocation = new NLLocation(2, 2), Location2 = new NLLocation(2, 2), Left = true };
            NLExtents extents = new NLExtents();

            Assert.True(arc.UpdateExtents(extents));
            Assert.Equal(2, extents.Left, 9);
            Assert.Equal(2, extents.Right, 9);
            Assert.Equal(2, extents.Top, 9);
            Assert.True(arc.IsInView(Box(1, 1, 3, 3)));
        }

        [Fact]
        public void Polyline_JoinsPointsAndArcs_AndGivesItsPolySeg()
        {
            MapPolyline polyline = new MapPolyline();
            polyline.AddPoint(new NLLocation(0, 0));
            // One point alone forms no segment.
            Assert.Empty(polyline.GetSegments());
            polyline.AddPoint(new NLLocation(10, 0));
            // an arc drawn elsewhere is moved so that it starts where the line ends
            MapArcSegment arc = new MapArcSegment { Location1 = new NLLocation(100, 100), RadiusLocation = new NLLocation(100, 105), Location2 = new NLLocation(105, 105), Left = true };
            // The offset from (100, 100) to the line end (10, 0) is (-90, -100), so the centre
            // moves to (10, 5) and the end to (15, 5).
            polyline.AddArc(arc);
            // This point adds a line from the arc end (15, 5) to (15, 20).
            polyline.AddPoint(new NLLocation(15, 20));

            IMapSegment[] segments = polyline.GetSegments().ToArray();
            // The segments are line, arc, line.
            Assert.Equal(3, segments.Length);
            Assert.True(arc.Location1.IsEqual2d(new NLLocation(10, 0)));
            Assert.True(arc.RadiusLocation.IsEqual2d(new NLLocation(10, 5)));
            Assert.True(arc.Location2.IsEqual2d(new NLLocation(15, 5)));
            Assert.Equal(5, arc.Radius, 9);
            // The last segment starts at the arc's own end location object, not at a copy.
            Assert.Same(arc.Location2, segments[2].Location1);

            // The box 14..16 by 10..12 crosses the last segment at x = 15.
            Assert.True(polyline.IsInView(Box(14, 10, 16, 12)));
            Assert.False(polyline.IsInView(Box(-10, 30, -5, 40)));
            // (15.2, 5) is 0.2 from the arc end and the last segment.
            Assert.True(polyline.IsSelected(15.2, 5, 0.5));
            Assert.False(polyline.IsSelected(5, 5, 0.5));
            NLExtents extents = new NLExtents();
            Assert.True(polyline.UpdateExtents(extents));
            Assert.Equal(15, extents.Right, 6);
            Assert.Equal(20, extents.Top, 6);

            SCS900Polyline poly = polyline.GetPolySeg();
            Assert.Equal(3, poly.GetHSegmentCount());
            // The length is 10 + 5π/2 (about 7.854) + 15, about 32.854.
            Assert.Equal(10 + Math.PI / 2 * 5 + 15, poly.GetHLength(), 6);
            Assert.IsType<NLArcSegment>(poly.GetHSegment(1));
            // The third segment starts at the summed length of the first two, 10 + 5π/2, about
            // 17.854.
            Assert.Equal(10 + Math.PI / 2 * 5, poly.GetHSegment(2).StartStation, 6);
        }

        [Fact]
        public void ArcAddedFirst_IsKeptWhereItIs()
        {
            MapPolyline polyline = new MapPolyline();
            MapArcSegment arc = new MapArcSegment { Location1 = new NLLocation(1, 1), RadiusLocation = new NLLocation(1, 6), Location2 = new NLLocation(6, 6), Left = true };

            polyline.AddArc(arc);
            polyline.AddPoint(new NLLocation(6, 10));

            // With no earlier segment there is no end to join to, so the arc keeps its start.
            Assert.True(arc.Location1.IsEqual2d(new NLLocation(1, 1)));
            Assert.Equal(2, polyline.GetSegments().Count());
            // The length is the quarter arc 5π/2 plus the 4 units from (6, 6) to (6, 10).
            Assert.Equal(Math.PI / 2 * 5 + 4, polyline.GetPolySeg().GetHLength(), 6);
        }

        [Fact]
        public void EmptyPolyline_IsNeverInViewOrSelected()
        {
            MapPolyline polyline = new MapPolyline();

            // Even a huge box does not count an empty polyline as in view.
            Assert.False(polyline.IsInView(Box(-1e6, -1e6, 1e6, 1e6)));
            Assert.False(polyline.IsSelected(0, 0, 1e6));
            // Unlike a point without a location, an empty polyline reports true from
            // UpdateExtents.
            Assert.True(polyline.UpdateExtents(new NLExtents()));
            Assert.Equal(0, polyline.GetPolySeg().GetHSegmentCount());
        }
    }
}
