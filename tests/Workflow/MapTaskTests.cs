/*
 * Tests map-based workflow tasks against a faked map engine. DrawingMapTask and TopControlsTask
 * expose protected base members through public wrappers: plan-object drawing, closest-segment
 * search and top-control updates. Two single-task workflows wrap these tasks so WorkflowManager
 * can create them from a registered id. MapFakes stands in for the map manager, the temporary DB
 * and the panel map control, and records what they receive in public fields. Its Answer method is
 * plugged into Host.Extra. Each test registers a workflow, gives the host a script that raises
 * dialog events and drives the task, runs the workflow, then checks what the fakes recorded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.UI;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Workflow
{
    public class DrawingMapTask : MapBasedWorkflowTask
    {
        /// <summary>
        /// B lies 10 units from A along the first coordinate, so the lines below have a nonzero
        /// length.
        /// </summary>
        public static readonly NLLocation A = new NLLocation(0, 0), B = new NLLocation(10, 0);

        public DrawingMapTask(IWorkflowArgs args)
            : base(args)
        {
        }

        public override NLSmartString TaskName { get { return NLSmartString.FromFixedText("Map"); } }

        protected override bool OnAction() { return true; }

        /// <summary>
        /// Six drawing calls are made, but the test expects five objects, so the call with a null
        /// point adds nothing. Because of that, the selected point B lands at index 1, the dotted
        /// line at index 3 and the azimuth line at index 4.
        /// </summary>
        protected override void OnUpdatePlanObjects(IMapTemporaryDB mapTempDB)
        {
            AddPointToMap(A, Color.Red, mapTempDB);
            AddPointToMap(null, Color.Red, mapTempDB);
            AddSelectedPointToMap(B, Color.Blue, "B", mapTempDB);
            AddLineToMap(A, B, Color.Green, mapTempDB);
            AddDottedLineToMap(A, B, Color.Green, mapTempDB);
            AddLineToMap(A, 90.0, Color.Black, mapTempDB);
        }

        /// <summary>
        /// Public wrapper so the test can trigger the protected plan-object update on demand.
        /// </summary>
        public void Redraw() { UpdatePlanObjects(); }

        /// <summary>
        /// Exposes the protected GetClosestSegment so the test can feed it a fake polyline.
        /// </summary>
        public IGCSegment Closest(NLLocation loc, IGCPolyline polyline) { return GetClosestSegment(loc, polyline); }
    }

    public class MapStepWorkflow : SingleTaskWorkflow
    {
        public MapStepWorkflow(IWorkflowArgs args)
            : base(args, new DrawingMapTask(args))
        {
        }

        /// <summary>
        /// The cast holds because the constructor hands the base a DrawingMapTask, which the base
        /// keeps in m_task.
        /// </summary>
        public DrawingMapTask Task { get { return (DrawingMapTask)m_task; } }

        protected override void OnRightfunctionKey(object sender, EventArgs args) { }
    }

    /// <summary>A map task with two top controls.</summary>
    public class TopControlsTask : MapBasedWorkflowTaskWithTopControls
    {
        /// <summary>
        /// Each counter goes up once per call of its top-control update hook, so the test can see
        /// which control was rebuilt.
        /// </summary>
        public int FirstUpdates, SecondUpdates;

        public TopControlsTask(IWorkflowArgs args)
            : base(args)
        {
        }

        public override NLSmartString TaskName { get { return NLSmartString.FromFixedText("Top"); } }

        /// <summary>
        /// Two top controls, so the test expects exactly two compound controls to be created on
        /// dialog load.
        /// </summary>
        protected override int NumberOfTopControls { get { return 2; } }

        protected override void OnInit() { }

        protected override void OnDestroy() { }

        protected override void OnCancel() { }

        protected override bool OnAction() { return true; }

        protected override void OnUpdateFirstTopControl(IGCCompoundControl topControl, IGCUIFactory UIFactory) { FirstUpdates++; }

        protected override void OnUpdateSecondTopControl(IGCCompoundControl topControl, IGCUIFactory UIFactory) { SecondUpdates++; }

        /// <summary>
        /// Rebuilds only the first top control; the test checks that the second counter stays put.
        /// </summary>
        public void UpdateFirst() { UpdateTopControls(TopControlType.First); }
    }

    /// <summary>Shows one left toolbar with a button for the top controls task and one for another task.</summary>
    public class TopControlsWorkflow : SingleTaskWorkflow
    {
        /// <summary>
        /// Set by the test after CreateWorkflow and before Run, because OnInit hands it to
        /// AddLeftBar.
        /// </summary>
        public IToolbar Toolbar;

        public TopControlsWorkflow(IWorkflowArgs args)
            : base(args, new TopControlsTask(args))
        {
        }

        public TopControlsTask Task { get { return (TopControlsTask)m_task; } }

        protected override void OnRightfunctionKey(object sender, EventArgs args) { }

        /// <summary>
        /// The left bar is added before its buttons. The first button is bound to this workflow's
        /// own task, which the test expects to be pressed. The second is bound to StepTask, which
        /// the test expects not to be pressed.
        /// </summary>
        protected override bool OnInit()
        {
            AddLeftBar(Toolbar);
            AddLeftBarButton(UIBitmapButton.Elevation_Option, Toolbar, typeof(TopControlsTask), NLSmartString.Empty);
            AddLeftBarButton((UIBitmapButton)2, Toolbar, typeof(StepTask), NLSmartString.Empty);
            return true;
        }
    }

    /// <summary>The map engine of the application, faked: one map for every view, with its temporary DB.</summary>
    internal sealed class MapFakes
    {
        /// <summary>
        /// Mirrors the temporary DB: each AddTempObject argument is appended and
        /// RemoveAllTempObjects empties it.
        /// </summary>
        public readonly List<object> Drawn = new List<object>();
        public readonly List<IToolbar> Leftbars = new List<IToolbar>();
        /// <summary>
        /// Counts RedrawTemporaryObjects calls on Map.
        /// </summary>
        public int Redraws;
        /// <summary>
        /// Map is what the manager hands out for GetMap; Shown is whatever was last assigned to the
        /// panel control's Map property.
        /// </summary>
        public IGCMap Map, Shown;
        private readonly IGCMapManager m_manager;
        private readonly IGCPanelMapControl m_control;

        public MapFakes()
        {
            // The fakes answer by member name, and property accessors arrive as get_/set_ names.
            // Any member not named here returns null.
            IMapTemporaryDB tempDB = Fake<IMapTemporaryDB>.Of((n, a) =>
            {
                if (n == "AddTempObject") Drawn.Add(a[0]);
                if (n == "RemoveAllTempObjects") Drawn.Clear();
                return null;
            });
            Map = Fake<IGCMap>.Of((n, a) =>
            {
                if (n == "RedrawTemporaryObjects") Redraws++;
                return n == "GetTemporaryDB" ? tempDB : null;
            });
            // The plan and cross-section maps answer null to every call; they exist only so the
            // manager returns something non-null for them.
            IGCAlignmentBasedMap planMap = Fake<IGCAlignmentBasedMap>.Of((n, a) => null);
            IGCXSectionMap xSectionMap = Fake<IGCXSectionMap>.Of((n, a) => null);
            m_manager = Fake<IGCMapManager>.Of((n, a) =>
                n == "GetMap" ? Map : n == "GetPlanMap" ? planMap : n == "GetXSectionMap" ? (object)xSectionMap : null);
            IGCMapFrame frame = Fake<IGCMapFrame>.Of((n, a) => null);
            // The control records the map it is given and the left bars added, and it returns the
            // frame and the shown map from its getters.
            m_control = Fake<IGCPanelMapControl>.Of((n, a) =>
            {
                if (n == "set_Map") Shown = (IGCMap)a[0];
                if (n == "AddLeftbar") Leftbars.Add((IToolbar)a[0]);
                if (n == "RemoveAllLeftbars") Leftbars.Clear();
                return n == "get_MapFrame" ? frame : n == "get_Map" ? (object)Shown : null;
            });
        }

        /// <summary>Answers the UI factory calls for maps.</summary>
        public object Answer(string name, object[] args)
        {
            // Any other UI factory call gets null, so a test that needs more wraps this method, as
            // the second test does.
            return name == "GetMapManager" ? m_manager : name == "CreatePanelMapControl" ? (object)m_control : null;
        }
    }

    public class MapTaskTests
    {
        [Fact]
        public void MapTask_DrawsIntoTheMapsTemporaryDB_AndPicksTheClosestSegment()
        {
            MapFakes fakes = new MapFakes();
            List<object> drawn = fakes.Drawn;
            Host host = new Host();
            // Routes map-related UI factory calls to the fakes.
            host.Extra = fakes.Answer;
            // The workflow id here must differ from the one in the other test, since both register
            // on the same WorkflowManager instance.
            Assert.True(WorkflowManager.Instance.RegisterWorkflow((WORKFLOW_TYPE)7301, typeof(MapStepWorkflow), typeof(StepArgs)));
            MapStepWorkflow wf = (MapStepWorkflow)WorkflowManager.Instance.CreateWorkflow((WORKFLOW_TYPE)7301);
            List<object> drawnOnScreen = null;
            host.Script = () =>
            {
                host.Raise("OnDialogLoaded");
                // Draws while the dialog is loaded, so the objects sit in the temporary DB.
                wf.Task.Redraw();
                // Takes a copy, because closing the workflow empties the list that fakes.Drawn
                // points to.
                drawnOnScreen = new List<object>(drawn);
                // BeginRefreshPanel is non-public on the base type, so reflection is used to call
                // it. The test later expects it to have posted work to the host's UI queue.
                typeof(MapBasedWorkflowTask).GetMethod("BeginRefreshPanel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wf.Task, null);
                host.Raise("OnCancel");
            };
            host.Run(wf);

            // Loading the dialog put the manager's map onto the panel control.
            Assert.Same(fakes.Map, fakes.Shown);
            // One redraw, from the single Redraw call.
            Assert.Equal(1, fakes.Redraws);
            // After cancel the temporary objects were all removed.
            Assert.Empty(drawn);
            Assert.Equal(5, drawnOnScreen.Count);
            MapPoint selected = Assert.IsType<MapPoint>(drawnOnScreen[1]);
            Assert.True(selected.SelectFlag);
            Assert.Equal("B", selected.Name);
            Assert.Equal(DashStyle.Dash, Assert.IsType<MapLine>(drawnOnScreen[3]).DashStyle);
            Assert.Equal(90.0, Assert.IsType<MapInfiniteLine>(drawnOnScreen[4]).Azimuth);

            // The closest segment is the one at the smallest distance; on a tie the first one stays.
            NLLocation here = new NLLocation(5, 5);
            // Each fake segment reports its distance only when asked about the same location
            // object, compared by reference. Distances 4.0, 1.5 and 1.5 give a tie between
            // segments 1 and 2.
            IGCSegment[] segments = new IGCSegment[3];
            double[] distances = { 4.0, 1.5, 1.5 };
            for (int i = 0; i < segments.Length; i++)
            {
                double d = distances[i];
                // d is declared inside the loop, so each lambda captures its own distance and not
                // the last one.
                segments[i] = Fake<IGCSegment>.Of((n, a) => n == "DistanceFrom" && a[0] == here ? (object)d : null);
            }
            IGCPolyline polyline = Fake<IGCPolyline>.Of((n, a) =>
                n == "get_SegmentCount" ? (object)segments.Length : n == "GetSegment" ? segments[(int)a[0]] : null);

            // Segment 1 wins: 1.5 beats 4.0, and segment 2's equal 1.5 does not replace it.
            Assert.Same(segments[1], wf.Task.Closest(here, polyline));
            // With no location there is no closest segment.
            Assert.Null(wf.Task.Closest(null, polyline));

            // a refresh posted while the panel was open runs after the panel is gone
            Assert.False(host.UiQueue.IsEmpty);
            // Draining the queue runs the posted refresh with the panel already closed; the test
            // passes only if none of these actions throws.
            Action posted;
            while (host.UiQueue.TryDequeue(out posted))
                posted();
        }

        [Fact]
        public void TopControlsTask_BuildsItsControls_AndShowsTheWorkflowsLeftToolbar()
        {
            MapFakes fakes = new MapFakes();
            Dictionary<UIBitmapButton, bool> pressed = new Dictionary<UIBitmapButton, bool>();
            int compounds = 0;
            Host host = new Host();
            // Compound controls are counted, and bitmap buttons become fakes that record their
            // pressed state per button type. Everything else goes to the map fakes.
            host.Extra = (n, a) =>
            {
                if (n == "CreateCompoundControl")
                {
                    compounds++;
                    return Fake<IGCCompoundControl>.Of((m, b) => null);
                }
                if (n != "CreateBitmapButtonControl")
                    return fakes.Answer(n, a);
                // Captured per button, so each fake writes its pressed state under its own type.
                UIBitmapButton type = (UIBitmapButton)a[0];
                return Fake<IGCBitmapButtonControl>.Of((m, b) =>
                {
                    if (m == "set_Pressed") pressed[type] = (bool)b[0];
                    return m == "get_ButtonType" ? (object)type : null;
                });
            };
            Assert.True(WorkflowManager.Instance.RegisterWorkflow((WORKFLOW_TYPE)7302, typeof(TopControlsWorkflow), typeof(StepArgs)));
            TopControlsWorkflow wf = (TopControlsWorkflow)WorkflowManager.Instance.CreateWorkflow((WORKFLOW_TYPE)7302);
            // Assigned before Run so OnInit can add it as the left bar.
            wf.Toolbar = Fake<IToolbar>.Of((n, a) => null);
            host.Script = () =>
            {
                host.Raise("OnDialogLoaded");
                // One compound control per top control, as NumberOfTopControls is 2, and each
                // update hook ran once.
                Assert.Equal(2, compounds);
                Assert.Equal(new[] { 1, 1 }, new[] { wf.Task.FirstUpdates, wf.Task.SecondUpdates });
                Assert.Equal(new[] { wf.Toolbar }, fakes.Leftbars);
                // The button for the running task is pressed and the other one is not, so the
                // workflow marks only its current task.
                Assert.True(pressed[UIBitmapButton.Elevation_Option]);
                Assert.False(pressed[(UIBitmapButton)2]);

                // Only the first counter moves, from 1 to 2.
                wf.Task.UpdateFirst();
                Assert.Equal(new[] { 2, 1 }, new[] { wf.Task.FirstUpdates, wf.Task.SecondUpdates });
                host.Raise("OnCancel");
            };

            // After OnCancel, Run returns false.
            Assert.False(host.Run(wf));
        }
    }
}
