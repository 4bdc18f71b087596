/*
 * Builds small polylines from line and arc segments through helper factories, assigns stations
 * with SetStationOrigin or ReStation, and checks what SCS900Polyline derives from them. The checks
 * cover stations and metrics, a move to a point of beginning, picking, station and offset of
 * points, locations at a station and offset, interpolation, parallel offset copies and deep
 * copies. Each test builds its own polyline, so no state passes between tests. Expected values are
 * worked by hand from the coordinates.
 */
using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Geometry
{
    /// <summary>
    /// SCS900Polyline with its line and arc segments: stationing, station/offset, locations at a
    /// station and offset, parallel offsets and metrics.
    /// </summary>
    public class PolylineTests
    {
        /// <summary>
        /// These are the default decimal places for equality checks; checks that sum arc lengths
        /// with long decimals use 4 instead.
        /// </summary>
        private const int P = 6;

        private static NLLineSegment Line(double x1, double y1, double x2, double y2)
        {
            // Segments start with zero stations; SetStationOrigin gives them real stations once
            // every segment has been added.
            return new NLLineSegment(new NLLocation(x1, y1), new NLLocation(x2, y2), false, 0, 0);
        }

        private static NLArcSegment Arc(double x1, double y1, double cx, double cy, double x2, double y2, bool left)
        {
            // The arc is given by its start, centre and end; left marks a counter-clockwise turn,
            // as in LineAndArc, where the centre (100, 50) lies left of the eastward approach.
            return new NLArcSegment(new NLLocation(x1, y1), new NLLocation(cx, cy), new NLLocation(x2, y2), left, false, 0, 0);
        }

        /// <summary>East 100, then a left quarter arc of radius 50 ending at (150, 50) heading north.</summary>
        private static SCS900Polyline LineAndArc(double origin)
        {
            var poly = new SCS900Polyline();
            poly.AddSegment(Line(0, 0, 100, 0));
            poly.AddSegment(Arc(100, 0, 100, 50, 150, 50, true));
            // With origin 1000 the line runs from 1000 to 1100, and the arc, 25π ≈ 78.54 long,
            // runs on to about 1178.54.
            poly.SetStationOrigin(origin);
            return poly;
        }

        /// <summary>
        /// Four sides of 100 run counter-clockwise from (0, 0) back to (0, 0); because the line
        /// ends on its start, the polyline reports Closed.
        /// </summary>
        private static SCS900Polyline Square()
        {
            var poly = new SCS900Polyline();
            poly.AddSegment(Line(0, 0, 100, 0));
            poly.AddSegment(Line(100, 0, 100, 100));
            poly.AddSegment(Line(100, 100, 0, 100));
            poly.AddSegment(Line(0, 100, 0, 0));
            poly.SetStationOrigin(0);
            return poly;
        }

        private static void AssertLoc(double x, double y, NLLocation loc)
        {
            Assert.Equal(x, loc.x, P);
            Assert.Equal(y, loc.y, P);
        }

        private static NLExtents Box(double left, double bottom, double right, double top)
        {
            NLExtents box = new NLExtents();
            box.AddPoint(new NLLocation(left, bottom));
            box.AddPoint(new NLLocation(right, top));
            return box;
        }

        [Fact]
        public void LineAndArc_RestationsAndMovesToPob_KeepingShapeAndMetrics()
        {
            SCS900Polyline poly = LineAndArc(1000);
            // This is a quarter of the circle of radius 50: 2π · 50 / 4 = 25π.
            double arcLength = 25 * Math.PI;

            Assert.Equal(1000, poly.GetHSegment(0).StartStation, P);
            Assert.Equal(1100, poly.GetHSegment(1).StartStation, P);
            Assert.Equal(1100 + arcLength, poly.GetStationEnd(), P);
            Assert.Equal(new[] { 1000.0, 1100.0 }, poly.TangentStations());

            // the whole line moves so that it starts at the POB; the arc keeps its radius and sweep
            poly.SetPOB(new NLLocation(10, 20, 5));
            poly.ReStation();
            // The POB (10, 20) shifts every vertex by (10, 20), so the start (0, 0) lands on it
            // and the end (150, 50) lands on (160, 70).
            AssertLoc(10, 20, poly.InitialHLocation());
            AssertLoc(160, 70, poly.FinalHLocation());
            AssertLoc(110, 70, ((NLArcSegment)poly.GetHSegment(1)).RadiusPoint);

            Assert.Equal(100 + arcLength, poly.GetHLength(), P);
            poly.LengthAndPerimeter(out double length, out double perimeter);
            // The perimeter adds the closing chord from (160, 70) back to (10, 20), whose legs are
            // 150 and 50.
            Assert.Equal(100 + arcLength + Math.Sqrt(150 * 150 + 50 * 50), perimeter, P);
            // shoelace over the chords, closed by the chord from the end back to the start
            Assert.Equal(2500, poly.GetArea(), P);

            // The quarter arc from (110, 20) to (160, 70) about (110, 70) bulges no further than
            // its ends, so the box is spanned by (10, 20) and (160, 70).
            NLExtents ext = poly.GetExtents();
            Assert.Equal(10, ext.Left, P);
            Assert.Equal(160, ext.Right, P);
            Assert.Equal(20, ext.Bottom, P);
            Assert.Equal(70, ext.Top, P);

            // (145.36, 34.64) is the centre (110, 70) plus 50 along the direction 45 degrees below
            // east, so it lies on the arc, well inside the 1.0 tolerance.
            Assert.True(poly.IsSelected(145.36, 34.64, 1.0, out SCS900PLineSegment picked)); // on the arc
            Assert.Same(poly.GetHSegment(1), picked);
            // (60, 30) is 10 above the line y = 20, beyond the tolerance; (50, 25) is 5 above it,
            // which is the distance DistanceFrom returns.
            Assert.False(poly.IsSelected(60, 30, 1.0));
            Assert.Equal(5, poly.DistanceFrom(new NLLocation(50, 25)), P);
        }

        [Fact]
        public void ClosedSquare_IsClosedWithAreaAndInsideTest()
        {
            SCS900Polyline poly = Square();
            Assert.True(poly.Closed);
            Assert.Equal(10000, poly.GetArea(), P);
            poly.LengthAndPerimeter(out double length, out double perimeter);
            // A closed polyline adds no closing chord, so length and perimeter are both the 400 of
            // the four sides.
            Assert.Equal(400, length, P);
            Assert.Equal(400, perimeter, P);
            Assert.True(poly.IsPointInside(new NLLocation(50, 50)));
            Assert.False(poly.IsPointInside(new NLLocation(150, 50)));
            // The box from (90, 90) overlaps the corner (100, 100); the box from (101, 101) lies
            // wholly outside the square.
            Assert.True(poly.IsInView(Box(90, 90, 200, 200)));
            Assert.False(poly.IsInView(Box(101, 101, 200, 200)));
        }

        [Theory]
        [InlineData(50, 10, 50, -10)]     // left of an eastward line: negative
        [InlineData(50, -10, 50, 10)]     // right: positive
        [InlineData(150, 0, 100 + 12.5 * Math.PI, 50 * 1.4142135623730951 - 50)] // outside of the left arc, 45 degrees in
        public void StationOffsetOfPoint_LeftIsNegative(double x, double y, double station, double offset)
        {
            // In the third case, (150, 0) is √(50² + 50²) ≈ 70.71 from the centre (100, 50), which
            // is 20.71 outside the radius and so on the right. It lies 45 degrees into the arc, an
            // arc length of 50 · π/4 = 12.5π past station 100.
            SCS900Polyline poly = LineAndArc(0);
            Assert.True(poly.StationOffsetOfPoint(new NLLocation(x, y), out double sta, out double off,
                out NLLocation projection, out SCS900PLineSegment seg));
            Assert.Equal(station, sta, 4);
            Assert.Equal(offset, off, 4);
        }

        [Theory]
        [InlineData(-20, 5, -20, -5, -20, 0)]                          // before the start, left
        [InlineData(145, 80, 100 + 12.5 * Math.PI * 2 + 30, -5, 150, 80)] // past the end (heading north), left
        [InlineData(156, 70, 100 + 12.5 * Math.PI * 2 + 20, 6, 150, 70)]  // past the end, right
        public void SeekStationOffsetOfPointPastEnds_ExtendsTheEndSegments(double x, double y,
            double station, double offset, double px, double py)
        {
            // The line is extended back along its direction, and the arc forward along its final
            // northward tangent. For example, (145, 80) lies 30 north of the end (150, 50) and 5
            // west of it, which gives station 100 + 25π + 30 and offset -5, projected onto (150,
            // 80).
            SCS900Polyline poly = LineAndArc(0);
            Assert.True(poly.SeekStationOffsetOfPointPastEnds(new NLLocation(x, y), out double sta, out double off, out NLLocation loc));
            Assert.Equal(station, sta, 4);
            Assert.Equal(offset, off, 4);
            AssertLoc(px, py, loc);
        }

        [Fact]
        public void SeekStationOffsetOfPointPastEnds_BesideTheLineOrOffAClosedLine_IsFalse()
        {
            // (50, 10) projects onto the line itself rather than past an end, so this method finds
            // nothing.
            Assert.False(LineAndArc(0).SeekStationOffsetOfPointPastEnds(new NLLocation(50, 10), out _, out _, out _));
            // a closed line has no ends to extend
            Assert.False(Square().SeekStationOffsetOfPointPastEnds(new NLLocation(-20, -5), out _, out _, out NLLocation loc));
            // When the method fails, the out location is left invalid.
            Assert.False(loc.IsValid());
        }

        [Fact]
        public void GetStationAndOffsetLocations_MitresAtAJointAndAddsElevation()
        {
            // Two sides meet at (100, 0) with a right turn to the north, under one grade line from
            // z 50 at station 0 to z 70 at station 200, a grade of 0.1.
            var poly = new SCS900Polyline();
            poly.AddSegment(Line(0, 0, 100, 0));
            poly.AddSegment(Line(100, 0, 100, 100));
            poly.AddVerticalSegment(new NLVerticalLineSegment(new NLLocation(0, 0, 50), new NLLocation(200, 0, 70), 0, 200));
            poly.SetStationOrigin(0);

            // inside a segment: offset along the right-hand normal, elevation from the vertical chain plus vOff
            StationLocationQuery q = poly.GetStationAndOffsetLocations(50, 10, 1.5, true,
                out NLLocation locStation, out NLLocation locOffset, out double ux, out double uy);
            // At station 50 the grade line gives 50 + 0.1 · 50 = 55. The right-hand normal of an
            // eastward line is (0, -1), so offset 10 lands on (50, -10), and vOff 1.5 raises its
            // elevation to 56.5.
            Assert.Equal(StationLocationQuery.StationFound, q);
            AssertLoc(50, 0, locStation);
            Assert.Equal(55, locStation.z, P);
            AssertLoc(50, -10, locOffset);
            Assert.Equal(56.5, locOffset.z, P);

            // at the joint the two offset lines are intersected and the normal is the bisector
            q = poly.GetStationAndOffsetLocations(100, 10, 0, true, out locStation, out locOffset, out ux, out uy);
            Assert.Equal(StationLocationQuery.StationFound, q);
            AssertLoc(100, 0, locStation);
            // The offset lines y = -10 and x = 110 meet at (110, -10), and the unit bisector of
            // the normals (0, -1) and (1, 0) is (√0.5, -√0.5).
            AssertLoc(110, -10, locOffset);
            Assert.Equal(Math.Sqrt(0.5), ux, P);
            Assert.Equal(-Math.Sqrt(0.5), uy, P);

            // without the bisector the offset stays on the first segment's normal
            poly.GetStationAndOffsetLocations(100, 10, 0, false, out locStation, out locOffset, out ux, out uy);
            AssertLoc(100, -10, locOffset);

            // Station 250 lies beyond the plan length of 200.
            Assert.Equal(StationLocationQuery.StationNotFound,
                poly.GetStationAndOffsetLocations(250, 0, 0, false, out locStation, out locOffset, out ux, out uy));
        }

        [Fact]
        public void GetStationAndOffsetLocations_VerticalChainShort_ReportsMissingVertical()
        {
            // The grade line covers stations 0 to 50 only, so station 80 lies inside the plan but
            // has no profile.
            SCS900Polyline poly = LineAndArc(0);
            poly.AddVerticalSegment(new NLVerticalLineSegment(new NLLocation(0, 0, 10), new NLLocation(50, 0, 20), 0, 50));
            poly.ReStation();
            StationLocationQuery q = poly.GetStationAndOffsetLocations(80, 0, 2, false,
                out NLLocation locStation, out NLLocation locOffset, out _, out _);
            Assert.Equal(StationLocationQuery.MissingVertical, q);
            Assert.True(NLConstants.IsMissingValue(locStation.z));
            // a missing elevation stays missing instead of receiving the vertical offset
            Assert.True(NLConstants.IsMissingValue(locOffset.z));
        }

        [Fact]
        public void Interpolate_GivesLocationAndRightHandNormal()
        {
            SCS900Polyline poly = LineAndArc(0);
            Assert.True(poly.Interpolate(100 + 12.5 * Math.PI, out NLLocation loc, out double ux, out double uy));
            // 12.5π past the arc start is 45 degrees around from (100, 0) about (100, 50), which
            // gives the centre plus 50 · (√0.5, -√0.5).
            AssertLoc(100 + 50 * Math.Sqrt(0.5), 50 - 50 * Math.Sqrt(0.5), loc);
            // travelling north-east around a left arc, the right-hand normal points away from the centre
            Assert.Equal(Math.Sqrt(0.5), ux, P);
            Assert.Equal(-Math.Sqrt(0.5), uy, P);
            // Station 500 is past the end at about 178.54, so interpolation fails.
            Assert.False(poly.Interpolate(500, out _, out _, out _));
        }

        [Fact]
        public void OffsetPolyRecord_LineLineAndLineArc_OpenLine()
        {
            var poly = new SCS900Polyline();
            poly.AddSegment(Line(0, 0, 100, 0));
            poly.AddSegment(Line(100, 0, 100, 100));
            poly.AddSegment(Arc(100, 100, 50, 100, 50, 150, true));
            poly.SetStationOrigin(0);

            Assert.True(poly.OffsetPolyRecord(out SCS900Polyline off, 10));
            Assert.Equal(3, off.GetHSegmentCount());
            AssertLoc(0, -10, off.InitialHLocation());
            // The eastward side moves to y = -10 and the northward side to x = 110, and the two
            // meet at (110, -10).
            AssertLoc(110, -10, off.GetHSegment(0).V2);          // line/line: mitred corner
            AssertLoc(110, -10, off.GetHSegment(1).V1);
            AssertLoc(110, 100, off.GetHSegment(1).V2);          // line/arc: tangent point
            // The left arc about (50, 100) turns away from the right side, so its offset radius is
            // 50 + 10 = 60: it starts at (110, 100) and ends at (50, 160).
            AssertLoc(50, 160, off.FinalHLocation());            // arc radius grows to 60
            // The two sides are 110 each, and the quarter circle of radius 60 is 2π · 60 / 4 =
            // 30π.
            Assert.Equal(110 + 110 + 30 * Math.PI, off.GetHLength(), P);
            Assert.Equal(0, off.StationOrigin, P);

            // a line/arc join whose two crossings both lie off the line takes the one nearer the arc's start
            Assert.Equal(2, SCS900PLineSegment.ExtendedSegmentIntersect(Line(0, 0, 1, 0), Arc(14, 3, 10, 0, 5, 0, true), NLMath.SideType.Right, out NLLocation join));
            AssertLoc(15, 0, join);
        }

        [Fact]
        public void OffsetPolyRecord_ReverseCurve_ArcArcJoin()
        {
            var poly = new SCS900Polyline();
            poly.AddSegment(Arc(0, 0, 0, 50, 50, 50, true));       // left, radius 50
            poly.AddSegment(Arc(50, 50, 100, 50, 100, 100, false)); // right, radius 50
            poly.SetStationOrigin(0);

            // The right of the left arc is its outside, so it grows to radius 60 and ends at (60,
            // 50). The right of the right arc is its inside, so it shrinks to radius 40 and runs
            // from (60, 50) to (100, 90). That gives lengths of 30π and 20π.
            Assert.True(poly.OffsetPolyRecord(out SCS900Polyline off, 10));
            AssertLoc(0, -10, off.InitialHLocation());
            AssertLoc(60, 50, off.GetHSegment(0).V2);
            AssertLoc(60, 50, off.GetHSegment(1).V1);
            AssertLoc(100, 90, off.FinalHLocation());
            Assert.Equal(30 * Math.PI + 20 * Math.PI, off.GetHLength(), 4);
        }

        [Fact]
        public void OffsetPolyRecord_ClosedSquare_IsReclosedAtTheCorner()
        {
            // The right of a counter-clockwise square is its outside, so the offset is a square of
            // side 120 starting at (-10, -10), with perimeter 480 and area 120² = 14400.
            Assert.True(Square().OffsetPolyRecord(out SCS900Polyline off, 10));
            Assert.True(off.Closed);
            AssertLoc(-10, -10, off.InitialHLocation());
            AssertLoc(-10, -10, off.POB);
            Assert.Equal(480, off.GetHLength(), P);
            Assert.Equal(14400, off.GetArea(), P);
        }

        [Fact]
        public void OffsetPolyRecord_ClosedArcs_ClosureTakesTheCrossingBesideTheSharedVertex()
        {
            // a Reuleaux triangle: each side is an arc centred on the opposite corner
            double h = 50 * Math.Sqrt(3);
            var poly = new SCS900Polyline();
            // The corners are A (0, 0), B (100, 0) and C (50, h), where h is the height of an
            // equilateral triangle of side 100.
            poly.AddSegment(Arc(0, 0, 50, h, 100, 0, true));
            poly.AddSegment(Arc(100, 0, 0, 0, 50, h, true));
            poly.AddSegment(Arc(50, h, 100, 0, 0, 0, true));
            poly.SetStationOrigin(0);
            Assert.True(poly.Closed);

            // Each left arc of radius 100 grows to radius 110 on its right, which is its outside.
            Assert.True(poly.OffsetPolyRecord(out SCS900Polyline off, 10));
            // the corner beside A = (0, 0): on the far side of the midpoint of BC, sqrt(110^2 - 50^2) away
            double mx = 75, my = h / 2;
            // The two sides at A are the arcs centred on C and on B. Their offsets are circles of
            // radius 110 about B and C, which are 100 apart, so they cross on the perpendicular
            // bisector of BC; (ax, ay) points from its midpoint toward A.
            double ax = -mx, ay = -my;
            double len = Math.Sqrt(ax * ax + ay * ay);
            double d = Math.Sqrt(110 * 110 - 50 * 50);
            AssertLoc(mx + d * ax / len, my + d * ay / len, off.InitialHLocation());
            // The start and end coincide, so the offset line is closed again at that corner.
            AssertLoc(mx + d * ax / len, my + d * ay / len, off.FinalHLocation());
        }

        [Fact]
        public void OffsetPolyRecord_ArcOffsetPastItsCentre_Fails()
        {
            SCS900Polyline poly = LineAndArc(0);
            // An offset of -60 goes left, into the inside of the left arc of radius 50, which
            // would leave a radius of 50 - 60 < 0.
            Assert.False(poly.OffsetPolyRecord(out _, -60));
        }

        [Fact]
        public void Copy_DuplicatesSegmentsAndStations()
        {
            SCS900Polyline poly = LineAndArc(500);
            // This grade line runs from z 10 at station 500 to z 20 at station 600, so station 550
            // gives 15.
            poly.AddVerticalSegment(new NLVerticalLineSegment(new NLLocation(0, 0, 10), new NLLocation(0, 0, 20), 500, 600));
            // The POB equals the current start, so ReStation moves nothing and the end stays at
            // (150, 50).
            poly.SetPOB(new NLLocation(0, 0, 10));
            poly.ReStation();
            var copy = new SCS900Polyline();
            copy.Copy(poly);
            Assert.Equal(2, copy.GetHSegmentCount());
            Assert.Equal(1, copy.GetVSegmentCount());
            Assert.Equal(poly.GetStationEnd(), copy.GetStationEnd(), P);
            AssertLoc(150, 50, copy.FinalHLocation());
            Assert.True(copy.ElevationAndGradeAtStation(550, out double z, out double g));
            Assert.Equal(15, z, P);
            // changing the copy leaves the source alone
            copy.RemoveSegmentAt(1);
            Assert.Equal(2, poly.GetHSegmentCount());
        }
    }
}
