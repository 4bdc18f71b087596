/*
 * Tests for static shared state and small helpers: Logs and its fallback logger, the GlobalData
 * reference line, last map per object, stake object and battery query, plus colour packing, a
 * duplicate-free list and a UI invoker. Fake<T>.Of builds each interface fake from one callback
 * that receives the member name and arguments. Dispose resets Logs, the battery method and
 * GlobalData after every test, so values set in one test do not leak into another.
 */
using System;
using Brimeto.TELMELIX.Framework.Application;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.UI;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Data
{
    /// <summary>
    /// Logs, GlobalData and the small utilities of SystemExtensions.cs.
    /// </summary>
    public class SharedStateTests : IDisposable
    {
        public void Dispose()
        {
            // These are statics, so each is reset after every test.
            Logs.Initialize(null);
            GlobalData.SetGetBatteryStateMethod(null);
            GlobalData.ClearData();
        }

        [Fact]
        public void Logs_GiveTheEmptyLoggerUntilInitialised()
        {
            IApplicationLogger before = Logs.GetApplicationLogger("Survey");
            // Before Initialize every request gets an EmptyLogger, which reports no level as
            // enabled and drops log calls.
            Assert.IsType<Logs.EmptyLogger>(before);
            Assert.False(before.IsLevelEnabled(LoggingLevels.Error));
            before.Log(LoggingLevels.Error, "dropped");
            // The object overload gives back the same logger instance as the name overload.
            Assert.Same(before, Logs.GetApplicationLogger(this));

            string asked = null;
            // The fake logger answers true for IsLevelEnabled and null for every other member.
            IApplicationLogger logger = Fake<IApplicationLogger>.Of((m, a) => m == "IsLevelEnabled" ? (object)true : null);
            IApplication application = Fake<IApplication>.Of((m, a) =>
            {
                if (m != "GetApplicationLogger")
                    return null;
                // Records the name the application was asked for, so the two overloads can be told
                // apart.
                asked = (string)a[0];
                return logger;
            });
            Logs.Initialize(application);

            Assert.Same(logger, Logs.GetApplicationLogger("Survey"));
            Assert.Equal("Survey", asked);
            Assert.Same(logger, Logs.GetApplicationLogger(this));
            // For an object, the logger is requested under the full name of its type.
            Assert.Equal(typeof(SharedStateTests).FullName, asked);
        }

        private static IGCPolyline Line(PolylineType type)
        {
            // Property getters reach the callback as "get_" plus the property name.
            return Fake<IGCPolyline>.Of((m, a) => m == "get_Type" ? (object)type : null);
        }

        private sealed class Disposals
        {
            /// <summary>
            /// A class rather than a local, so the fake's callback and the test share one counter.
            /// </summary>
            public int Count;
        }

        private static IGCAlignment Alignment(Disposals disposals)
        {
            return Fake<IGCAlignment>.Of((m, a) =>
            {
                if (m == "Dispose")
                    disposals.Count++;
                return null;
            });
        }

        [Fact]
        public void GlobalData_KeepsAndClearsTheReferenceLine()
        {
            Disposals disposals = new Disposals();
            IGCPolyline road = Line(PolylineType.Road);
            GlobalData.SetReferenceLine(road, null);
            Assert.Same(road, GlobalData.ReferencePolyLine);
            // Without an alignment the line counts as regular.
            Assert.Equal(PolylineType.Regular, GlobalData.ReferenceLineType);
            // A regular line is not counted as a road.
            Assert.False(GlobalData.HasReferenceRoad);

            IGCAlignment alignment = Alignment(disposals);
            GlobalData.SetReferenceLine(road, alignment);
            Assert.True(GlobalData.HasReferenceAlignment);
            Assert.Equal(PolylineType.Road, GlobalData.ReferenceLineType);
            Assert.True(GlobalData.HasReferenceRoad);
            // With an alignment, the line's own type decides: a template line is not a road.
            GlobalData.SetReferenceLine(Line(PolylineType.TemplateLine), alignment);
            Assert.False(GlobalData.HasReferenceRoad);

            GlobalData.ClearReferenceLine(false);
            Assert.Null(GlobalData.ReferencePolyLine);
            Assert.Null(GlobalData.ReferenceAlignment);
            // ClearReferenceLine(false) drops both references without disposing the alignment.
            Assert.Equal(0, disposals.Count);

            GlobalData.SetReferenceLine(road, alignment);
            GlobalData.ClearData();
            // ClearData disposes the held alignment once.
            Assert.Equal(1, disposals.Count);
            Assert.False(GlobalData.HasReferenceAlignment);
        }

        [Fact]
        public void GlobalData_RemembersTheLastMapOfEachObject()
        {
            IGCMap plan = Fake<IGCMap>.Of((m, a) => null);
            IGCMap profile = Fake<IGCMap>.Of((m, a) => null);
            string line = "line";
            object other = new object();

            GlobalData.SetLastMap(line, plan);
            GlobalData.SetLastMap(other, plan);
            GlobalData.SetLastMap(line, profile);
            // Passing a null object does not change any recorded map.
            GlobalData.SetLastMap(null, plan);
            // The later SetLastMap for the same object replaces its map.
            Assert.Same(profile, GlobalData.GetLastMap(line));
            Assert.Same(plan, GlobalData.GetLastMap(other));
            // An object never recorded, or null, gives no map.
            Assert.Null(GlobalData.GetLastMap(new object()));
            Assert.Null(GlobalData.GetLastMap(null));

            GlobalData.NewStakeObject = new LocationPoint(null, "S");
            GlobalData.ClearData();
            Assert.Null(GlobalData.GetLastMap(line));
            // ClearData also forgets the maps and the new stake object.
            Assert.Null(GlobalData.NewStakeObject);
        }

        [Fact]
        public void GlobalData_AsksTheRegisteredBatteryMethod()
        {
            int one, two;
            Assert.False(GlobalData.GetBatteryState(out one, out two));
            // Without a registered method the call fails and both outputs are -1.
            Assert.Equal(new[] { -1, -1 }, new[] { one, two });

            GlobalData.SetGetBatteryStateMethod(delegate (out int remaining, out int full) { remaining = 1500; full = 2000; return true; });
            Assert.True(GlobalData.GetBatteryState(out one, out two));
            // 1500 of 2000 gives 75 percent in the first output; the second stays -1.
            Assert.Equal(new[] { 75, -1 }, new[] { one, two });
        }

        [Fact]
        public void ColorHelper_PacksAndUnpacksArgb()
        {
            int c = ColorHelper.Color(10, 20, 30, 40);
            // Arguments are red, green, blue and alpha in that order, and each comes back
            // unchanged.
            Assert.Equal(new[] { 10, 20, 30, 40 }, new[] { ColorHelper.Red(c), ColorHelper.Green(c), ColorHelper.Blue(c), ColorHelper.Alpha(c) });
            Assert.Equal(255, ColorHelper.Alpha(ColorHelper.BrimetoOrange));
            // RedF gives the red channel scaled to 0..1, so a full channel is 1.
            Assert.Equal(1f, ColorHelper.RedF(ColorHelper.RedColor));
            Assert.Equal(0, ColorHelper.Alpha(ColorHelper.TransparentColor));
        }

        [Fact]
        public void UniqueList_AddsEachItemOnce()
        {
            UniqueList<string> list = new UniqueList<string>();
            list.Add("a");
            list.AddRange(new[] { "b", "a", "b", "c" });
            // Repeated items are ignored and the first-added order is kept.
            Assert.Equal(new[] { "a", "b", "c" }, list);
        }

        [Theory]
        [InlineData(false, 1, 0)]
        [InlineData(true, 0, 1)]
        public void UISafeInvoker_GoesThroughTheControlOnlyWhenRequired(bool required, int direct, int invoked)
        {
            int controlInvokes = 0;
            // The fake control reports the InvokeRequired value from the test data and counts
            // Invoke calls without running the delegate.
            IGCUIControl control = Fake<IGCUIControl>.Of((m, a) =>
            {
                if (m == "get_InvokeRequired")
                    return required;
                if (m == "Invoke")
                    controlInvokes++;
                return null;
            });
            int calls = 0;
            new UISafeInvoker(control).Invoke((s, e) => calls++);
            Assert.Equal(direct, calls);
            // When no invoke is required the delegate runs directly once; otherwise it is handed
            // to the control and, with this fake, never runs.
            Assert.Equal(invoked, controlInvokes);
        }
    }
}
