/*
 * Builds vertical chains, single segments, cross-section slopes and section planes directly from
 * coordinates, and checks the elevations, grades, catch points and mappings they compute against
 * values worked by hand. Road builds a new plan-and-profile polyline on each call, so a test that
 * splits its segments changes only its own copy. The slope tests work in a section where x is the
 * offset, right positive, and y is the elevation. The last test checks how a keyed road record
 * switches between a calculated azimuth and its keyed one.
 */
using System;
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Geometry
{
    /// <summary>
    /// Vertical chain and segment operations, cross-section slopes and planes.
    /// </summary>
    public class ProfileAndSlopeTests
    {
        /// <summary>
        /// These are the default decimal places for equality checks; the arc extents use 4.
        /// </summary>
        private const int P = 6;

        private static NLSmartString Name(string s)
        {
            return NLSmartString.FromFixedText(s);
        }

        private static void AssertLoc(double x, double y, NLLocation loc)
        {
            Assert.Equal(x, loc.x, P);
            Assert.Equal(y, loc.y, P);
        }

        /// <summary>
        /// Plan: 150 m straight east. Profile from station 1000: grade line 100 → 105 over 50 m,
        /// then a 100 m crest parabola from +10 % to -10 %.
        /// </summary>
        private static SCS900Polyline Road()
        {
            // The plan segment carries its own z from 100 to 105, while the profile is held
            // separately in the vertical segments, whose stations start at the origin 1000.
            var poly = new SCS900Polyline();
            poly.AddSegment(new NLLineSegment(new NLLocation(0, 0, 100), new NLLocation(150, 0, 105), false, 0, 0));
            poly.AddVerticalSegment(new NLVerticalLineSegment(new NLLocation(0, 0, 100), new NLLocation(0, 0, 105), 1000, 1050));
            // The parabola's grade changes by -0.2 over 100 m, which is -0.002 per metre, so at d
            // metres past 1050 the elevation is 105 + 0.1 · d - 0.001 · d².
            poly.AddVerticalSegment(new NLVerticalArcSegment(new NLLocation(0, 0, 105), new NLLocation(0, 0, 105), 0.1, -0.1, 1050, 1150));
            poly.SetStationOrigin(1000);
            poly.SetPOB(new NLLocation(0, 0, 100));
            return poly;
        }

        [Fact]
        public void VerticalChain_ElevationGradeSlopeLengthAndExtents()
        {
            SCS900Polyline road = Road();

            Assert.True(road.ElevationAndGradeAtStation(1025, out double z, out double g));
            // At 1025 the grade line gives 100 + 0.1 · 25 = 102.5.
            Assert.Equal(102.5, z, P);
            Assert.Equal(0.1, g, P);
            Assert.True(road.ElevationAndGradeAtStation(1100, out z, out g));   // crest
            // At d = 50 the elevation is 105 + 5 - 2.5 = 107.5, and the grade is 0.1 - 0.002 · 50
            // = 0.
            Assert.Equal(107.5, z, P);
            Assert.Equal(0.0, g, P);
            Assert.True(road.ElevationAndGradeAtStation(1150, out z, out g));
            // At d = 100 the elevation is 105 + 10 - 10 = 105, and the grade is -0.1.
            Assert.Equal(105, z, P);
            Assert.Equal(-0.1, g, P);
            // Past the last vertical segment the call fails, and z is set to the missing value.
            Assert.False(road.ElevationAndGradeAtStation(1200, out z, out g));
            Assert.True(NLConstants.IsMissingValue(z));
            // a plan segment without elevations has no elevation to give
            Assert.False(new NLLineSegment(new NLLocation(0, 0), new NLLocation(150, 0), false, 1000, 1150).ElevationAndGradeAtStation(1025, out z, out g));

            // 150 m in plan from z 100 to z 105
            Assert.Equal(Math.Sqrt(150 * 150 + 5 * 5), road.GetSlopeLength(), P);

            NLExtents vext = road.GetVerticalExtents();
            // Left and right are stations and bottom and top are elevations, so the crest at
            // 107.5, not an end point, sets the top.
            Assert.Equal(1000, vext.Left, P);
            Assert.Equal(1150, vext.Right, P);
            Assert.Equal(100, vext.Bottom, P);
            Assert.Equal(107.5, vext.Top, P);
        }

        [Fact]
        public void Segments_SplitCopyAndTranslate()
        {
            SCS900Polyline road = Road();

            // split the parabola at its crest: both halves give the same elevations as before
            var parabola = (NLVerticalArcSegment)road.FinalVSegment();
            // SplitSegment takes a fraction of the length. Here 0.5 of 1050 to 1150 splits at
            // 1100: the original keeps the first half, and the new tail is returned.
            var tail = (NLVerticalArcSegment)parabola.SplitSegment(0.5, out string error);
            Assert.Equal("", error);
            Assert.Equal(1100, parabola.EndStation, P);
            Assert.Equal(1100, tail.StartStation, P);
            Assert.True(tail.ElevationAndGradeAtStation(1125, out double z, out double g));
            // The tail starts at the crest, 107.5 with zero grade, so d = 25 gives 107.5 - 0.001 ·
            // 625.
            Assert.Equal(107.5 - 0.5 * 0.002 * 625, z, P);
            Assert.True(parabola.ElevationAndGradeAtStation(1075, out z, out g));
            // The first half still starts at 105 with grade 0.1, so d = 25 gives 105 + 2.5 -
            // 0.625.
            Assert.Equal(105 + 2.5 - 0.5 * 0.002 * 625, z, P);

            // a split point outside the parabola fails with a message
            Assert.Null(tail.SplitSegment(3.0, out error));
            Assert.False(string.IsNullOrEmpty(error));

            // a grade line split keeps the grade on both parts
            var grade = (NLVerticalLineSegment)road.InitialVSegment();
            // 0.2 of the 50 m grade line is 10 m, where z = 100 + 0.1 · 10 = 101 starts the tail.
            var gradeTail = (NLVerticalLineSegment)grade.SplitSegment(0.2, out error);
            Assert.Equal(0.1, grade.Grade(), P);
            Assert.Equal(0.1, gradeTail.Grade(), P);
            Assert.Equal(101, gradeTail.V1.z, P);

            // a copy is independent of the original; translate moves both ends of a line
            var line = (NLLineSegment)road.InitialHSegment();
            SCS900PLineSegment copy = line.CreateSegmentCopy();
            // Direction π/2 moves toward +y, so both ends shift 10 north.
            copy.Translate(Math.PI / 2, 10);
            AssertLoc(0, 10, copy.V1);
            AssertLoc(150, 10, copy.V2);
            AssertLoc(0, 0, line.V1);
            // TranslateElevation adds to z, taking 100 to 102.
            copy.TranslateElevation(2);
            Assert.Equal(102, copy.V1.z, P);

            // an arc split at half its length gives two arcs of the same centre
            var arc = new NLArcSegment(new NLLocation(0, 0), new NLLocation(0, 50), new NLLocation(50, 50), true, false, 0, 25 * Math.PI);
            // The quarter arc of radius 50 spans stations 0 to 25π, so each half is 12.5π long,
            // and the tail keeps the original end (50, 50).
            var arcTail = arc.SplitSegment(0.5, out error) as NLArcSegment;
            Assert.NotNull(arcTail);
            Assert.Equal(12.5 * Math.PI, arc.Length, P);
            Assert.Equal(12.5 * Math.PI, arcTail.Length, P);
            AssertLoc(50, 50, arcTail.V2);
        }

        [Fact]
        public void Arc_RealignToPob_KeepsRadiusAndSweep()
        {
            var arc = new NLArcSegment(new NLLocation(0, 0), new NLLocation(0, 50), new NLLocation(50, 50), true, false, 0, 0);
            // Delta is the swept angle, here a quarter turn.
            Assert.Equal(Math.PI / 2, arc.Delta(), P);
            // Realigning to a point translates the arc so it starts there, so the centre moves by
            // (100, 100) to (100, 150).
            arc.Realign(new NLLocation(100, 100));
            AssertLoc(100, 150, arc.RadiusPoint);
            AssertLoc(150, 150, arc.V2);
            Assert.Equal(25 * Math.PI, arc.Length, P);

            // following a line that ends heading north, the arc starts where the line ends
            var line = new NLLineSegment(new NLLocation(20, 0), new NLLocation(20, 10), false, 0, 0);
            var follower = new NLArcSegment(new NLLocation(0, 0), new NLLocation(0, 50), new NLLocation(50, 50), true, true, 0, 0);
            // Realigned to the line, the arc starts at the line's end (20, 10) with its start
            // tangent along the line, heading north. As a left turn it has its centre 50 west, at
            // (-30, 10), and after a quarter turn it ends heading west at (-30, 60).
            follower.Realign(line);
            AssertLoc(20, 10, follower.V1);
            AssertLoc(-30, 10, follower.RadiusPoint);
            AssertLoc(-30, 60, follower.V2);
        }

        [Fact]
        public void ArcExtents_IncludeTheBulge()
        {
            // a left half circle from (0,0) to (0,100) around (0,50), bulging to x = 50
            var arc = new NLArcSegment(new NLLocation(0, 0), new NLLocation(0, 50), new NLLocation(0, 100), true, false, 0, 0);
            // Going counter-clockwise from (0, 0) about (0, 50), the arc passes (50, 50), so the
            // box spans x from 0 to 50 even though both ends lie on x = 0.
            NLExtents ext = arc.GetExtents();
            Assert.Equal(0, ext.Left, 4);
            Assert.Equal(50, ext.Right, 4);
            Assert.Equal(0, ext.Bottom, 4);
            Assert.Equal(100, ext.Top, 4);
        }

        // ---- cross-section slopes: x = offset (right positive), y = elevation ----

        [Fact]
        public void SingleNodeSlope_CatchPointAndSlopeHit()
        {
            // This right fill slope drops 0.5 for each metre of offset away from the hinge (10,
            // 100).
            var fill = new SingleNodeXSectionSlope(Name("fill"), new HingePoint(new NLLocation(10, 100)), -0.5, SlopeType.Fill, SlopeDirectionType.Right);

            // azimuth 0: the ground is the horizontal through the measured point
            Assert.True(fill.SlopeXGround(new NLLocation(30, 95), out NLLocation catchPt));
            // The slope y = 100 - 0.5(x - 10) reaches the ground y = 95 at x = 20.
            AssertLoc(20, 95, catchPt);
            Assert.True(fill.IntersectingSlope(new NLLocation(30, 95), out double slope, out SlopeType type, out NLLocation hinge));
            Assert.Equal(-0.5, slope, P);
            Assert.Equal(SlopeType.Fill, type);
            AssertLoc(10, 100, hinge);

            // a ground line from (12, 90) to (32, 100) rising at 1:2
            Assert.True(fill.SlopeXLine(new NLLocation(12, 90), new NLLocation(32, 100), true, out catchPt));
            // The ground y = 84 + 0.5x meets the slope y = 105 - 0.5x at x = 21, y = 94.5.
            AssertLoc(21, 94.5, catchPt);

            // 4 m to the right of the hinge the slope is 2 m lower
            Assert.True(fill.SlopeXOffset(4, out NLLocation atOffset));
            // The result is the hinge offset plus 4, paired with the change from the hinge
            // elevation rather than an absolute elevation.
            AssertLoc(14, -2, atOffset);

            var cut = new SingleNodeXSectionSlope(Name("cut"), new HingePoint(new NLLocation(-10, 100)), 0.5, SlopeType.Cut, SlopeDirectionType.Left);
            // Going left from (-10, 100) at 0.5, the slope rises 5 to the ground at 105 after 10
            // m, at x = -20.
            Assert.True(cut.SlopeXGround(new NLLocation(-40, 105), out catchPt));
            AssertLoc(-20, 105, catchPt);
            Assert.True(cut.IsCut());
        }

        [Fact]
        public void SingleNodeSlope_HitBehindTheHinge_IsRejected()
        {
            // a right fill slope meets ground above the hinge only behind it
            double x = 30, y = 105;
            var fill = new SingleNodeXSectionSlope(Name("fill"), new HingePoint(new NLLocation(10, 100)), -0.5, SlopeType.Fill, SlopeDirectionType.Right);
            // The slope y = 105 - 0.5x meets y = 105 at x = 0, which lies behind the hinge at x =
            // 10, so no catch point is found.
            Assert.False(fill.SlopeXGround(new NLLocation(x, y), out NLLocation catchPt));
            Assert.False(catchPt.IsValid());
            Assert.False(fill.IntersectingSlope(new NLLocation(x, y), out double slope, out SlopeType type, out _));
            Assert.Equal(SlopeType.None, type);
            // With no hit, the slope out value is the missing value.
            Assert.True(NLConstants.IsMissingValue(slope));
        }

        [Fact]
        public void MultiNodeSlope_HitsTheSegmentOrTheLineThroughThePrism()
        {
            var nodes = new List<NLLocation> { new NLLocation(12, 99), new NLLocation(16, 95) };
            // The hinge and nodes give one leg of slope -0.5 from (10, 100) to (12, 99), then one
            // of slope -1 from (12, 99) to (16, 95).
            var slope = new MultiNodeXSectionSlope(Name("multi"), new HingePoint(new NLLocation(10, 100)), -0.5, SlopeType.Fill, SlopeDirectionType.Right, nodes);

            Assert.True(slope.SlopeXGround(new NLLocation(30, 97), out NLLocation catchPt));
            // Ground at 97 falls within the second leg: 99 - (x - 12) = 97 gives x = 14, and that
            // leg's slope -1 and start (12, 99) are reported.
            AssertLoc(14, 97, catchPt);
            Assert.True(slope.IntersectingSlope(new NLLocation(30, 97), out double s, out SlopeType type, out NLLocation hinge));
            Assert.Equal(-1.0, s, P);
            Assert.Equal(SlopeType.Fill, type);
            AssertLoc(12, 99, hinge);

            // below the last node the slope ratio continues from the prism
            Assert.True(slope.SlopeXGround(new NLLocation(40, 90), out catchPt));
            // Beyond (16, 95), the slope -0.5 gives 95 - 0.5(x - 16) = 90 at x = 26, with the last
            // node reported as the hinge.
            AssertLoc(26, 90, catchPt);
            Assert.True(slope.IntersectingSlope(new NLLocation(40, 90), out s, out type, out hinge));
            Assert.Equal(-0.5, s, P);
            AssertLoc(16, 95, hinge);

            // moved to a new hinge the nodes keep their offsets from it
            var moved = (MultiNodeXSectionSlope)slope.ComputeNewXSectionSlope(new HingePoint(new NLLocation(20, 50)));
            // The nodes shift by the hinge move of (10, -50), so the second leg runs from (22, 49)
            // and reaches 47 at x = 24.
            Assert.True(moved.SlopeXGround(new NLLocation(40, 47), out catchPt));
            AssertLoc(24, 47, catchPt);

            // a left slope's nodes stay left of the new hinge
            var left = new MultiNodeXSectionSlope(Name("left"), new HingePoint(new NLLocation(10, 100)), -0.5, SlopeType.Fill, SlopeDirectionType.Left, new List<NLLocation> { new NLLocation(8, 99) });
            var movedLeft = (MultiNodeXSectionSlope)left.ComputeNewXSectionSlope(new HingePoint(new NLLocation(20, 50)));
            // The node 2 left of and 1 below the old hinge ends up at (18, 49) next to the new
            // one; it is held at index 1 of the returned locations.
            AssertLoc(18, 49, new List<NLLocation>(movedLeft.GetSlopeNodeLocations())[1]);
        }

        [Fact]
        public void ConditionalSlope_LastSlopeAnswersAndMovesWithTheHinge()
        {
            var hinge = new HingePoint(new NLLocation(0, 10));
            // Both slopes share the hinge (0, 10), so a drop of 1 to the ground at 9 takes 1 m at
            // -1 and 4 m at -0.25.
            var cond = new ConditionalXSectionSlope(Name("cond"), hinge, SlopeType.Fill, SlopeDirectionType.Right, true);
            cond.AddSlope(new SingleNodeXSectionSlope(Name("a"), hinge, -1.0, SlopeType.Fill, SlopeDirectionType.Right));
            cond.AddSlope(new SingleNodeXSectionSlope(Name("b"), hinge, -0.25, SlopeType.Fill, SlopeDirectionType.Right));

            Assert.True(cond.SlopeXGround(new NLLocation(50, 9), out NLLocation catchPt));
            // The catch point (4, 9) and the slope -0.25 come from the last slope added.
            AssertLoc(4, 9, catchPt);
            Assert.True(cond.IntersectingSlope(new NLLocation(50, 9), out double s, out SlopeType type, out _));
            Assert.Equal(-0.25, s, P);

            var moved = (ConditionalXSectionSlope)cond.ComputeNewXSectionSlope(new HingePoint(new NLLocation(100, 10)));
            // Moving the hinge to (100, 10) carries both slopes with it, so the catch point moves
            // to x = 104.
            Assert.Equal(2, new List<IXSectionSlope>(moved.GetSlopes()).Count);
            Assert.True(moved.SlopeXGround(new NLLocation(150, 9), out catchPt));
            AssertLoc(104, 9, catchPt);
        }

        [Theory]
        [InlineData(30, 104, 18, 104, 0.5, SlopeType.Cut)]    // above the hinge: the cut slope
        [InlineData(30, 96, 18, 96, -0.5, SlopeType.Fill)]    // below: the fill slope
        [InlineData(30, 100, 10, 100, -0.5, SlopeType.Fill)]  // level with the hinge counts as fill
        public void CutFillSlope_PicksTheSideByElevation(double x, double y, double cx, double cy, double expSlope, SlopeType expType)
        {
            var hinge = new HingePoint(new NLLocation(10, 100));
            // Both sides share one hinge: the fill falls and the cut rises at 0.5 to the right.
            var cutFill = new CutFillXSectionSlope(
                new SingleNodeXSectionSlope(Name("fill"), hinge, -0.5, SlopeType.Fill, SlopeDirectionType.Right),
                new SingleNodeXSectionSlope(Name("cut"), hinge, 0.5, SlopeType.Cut, SlopeDirectionType.Right),
                Name("cf"), hinge, SlopeDirectionType.Right);

            // Ground at 104 is 4 above the hinge and is reached by the cut 8 m out, at x = 18.
            // Ground at 96 is reached by the fill at the same offset. Ground at 100 meets the fill
            // at the hinge itself.
            Assert.True(cutFill.SlopeXGround(new NLLocation(x, y), out NLLocation catchPt));
            AssertLoc(cx, cy, catchPt);
            Assert.True(cutFill.IntersectingSlope(new NLLocation(x, y), out double s, out SlopeType type, out _));
            Assert.Equal(expSlope, s, P);
            Assert.Equal(expType, type);
        }

        [Fact]
        public void CutFillSlope_MissingSide_IsNoHit()
        {
            var hinge = new HingePoint(new NLLocation(10, 100));
            var fillOnly = new CutFillXSectionSlope(
                new SingleNodeXSectionSlope(Name("fill"), hinge, -0.5, SlopeType.Fill, SlopeDirectionType.Right),
                null, Name("cf"), hinge, SlopeDirectionType.Right);
            // Ground at 104 lies above the hinge and needs the cut side, which is null, so there
            // is no catch point and the type is None.
            Assert.False(fillOnly.SlopeXGround(new NLLocation(30, 104), out NLLocation catchPt));
            Assert.False(catchPt.IsValid());
            Assert.False(fillOnly.IntersectingSlope(new NLLocation(30, 104), out _, out SlopeType type, out _));
            Assert.Equal(SlopeType.None, type);
        }

        [Theory]
        [InlineData(0.0, false, 110, 250, 10)]          // plane pointing right (east): east is +offset
        [InlineData(0.0, false, 90, 150, -10)]
        [InlineData(Math.PI, true, 90, 250, -10)]       // plane azimuth pointing left (west): west is -offset
        [InlineData(Math.PI, true, 110, 150, 10)]
        public void CPBasedXSectionPlane_MapsToTheSectionAndBack(double az, bool isLeft, double x, double y, double offset)
        {
            // In the data, azimuth 0 without the left flag maps a point 10 east of the control
            // point to offset +10. Azimuth π with the flag maps a point 10 west to offset -10. In
            // every case the point's z becomes the section y.
            var plane = new CPBasedXSectionPlane(new NLLocation(100, 200, 50), az, isLeft);
            Assert.True(plane.MapPointOntoXSection(new NLLocation(x, y, 12), out NLLocation xs));
            Assert.Equal(offset, xs.x, P);
            Assert.Equal(12, xs.y, P);

            Assert.True(plane.MapXSectionPtOntoMap(xs, out NLLocation back));
            // The point's y, 250 or 150, is not recovered: mapping back lands on y = 200, the line
            // through the control point, and takes z from the section elevation.
            AssertLoc(x, 200, back);
            Assert.Equal(12, back.z, P);
        }

        [Fact]
        public void CPBasedXSectionPlane_2DPoint_IsNotMapped()
        {
            var plane = new CPBasedXSectionPlane(new NLLocation(100, 200, 50), 0.0, false);
            // A location with no z gives no section point, and the out value is left invalid.
            Assert.False(plane.MapPointOntoXSection(new NLLocation(110, 250), out NLLocation xs));
            Assert.False(xs.IsValid());
        }

        // ---- key-in road records ----

        [Fact]
        public void HalSegment_CalculatedAzimuthReplacesTheKeyedOneUntilSwitchedBack()
        {
            var line = new HalSegmentLine(1.25, 40);
            line.UseCalculatedAzimuth(0.5);
            Assert.True(line.IsUsingCalculatedAzimuth);
            // While the calculated azimuth is in use, NorthAzimuth returns it in place of the
            // keyed 1.25.
            Assert.Equal(0.5, line.NorthAzimuth);

            // an azimuth that could not be computed is kept as the missing value, never NaN
            line.UseCalculatedAzimuth(double.NaN);
            Assert.True(NLConstants.IsMissingValue(line.NorthAzimuth));

            line.UseOriginalAzimuth();
            // Switching back restores the keyed value.
            Assert.Equal(1.25, line.NorthAzimuth);
        }
    }
}
