/*
 * Drives the workflow engine through small test workflows. WorkflowManager registers a workflow
 * type with its args type and creates instances. A Host object runs each workflow; inside its
 * Script, dialog events such as OnDialogLoaded, OnOK, OnBack and OnCancel are raised and each
 * task's panel is looked up. StepTask counts OnAction calls and opens protected WorkflowPanelTask
 * helpers to the tests. ThreeStepWorkflow routes A to B or C by UseB, ButtonWorkflow starts tasks
 * from left bar buttons, and OneStepWorkflow wraps one task.
 */
using System;
using System.Reflection;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.UI;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Workflow
{
    /// <summary>A screen that counts its OnAction calls and can run a hook there.</summary>
    public class StepTask : WorkflowPanelTask
    {
        private readonly string m_name;
        /// <summary>
        /// Counts OnAction calls. The tests see one on each OK and one when a later task is picked
        /// in the dialog, and none on Back.
        /// </summary>
        public int Actions;
        /// <summary>
        /// Runs inside OnAction after the count, letting a test change params at the moment the
        /// task is acted on.
        /// </summary>
        public Action OnActionHook;

        public StepTask(IWorkflowArgs args, string name)
            : base(args)
        {
            m_name = name;
        }

        public override NLSmartString TaskName { get { return NLSmartString.FromFixedText(m_name); } }

        protected override bool OnCreatePanel(IGCExpandablePanel panel, IGCUIFactory UIFactory) { return true; }

        protected override bool OnAction()
        {
            Actions++;
            if (OnActionHook != null)
                OnActionHook();
            return true;
        }

        /// <summary>
        /// These are public wrappers over protected WorkflowPanelTask helpers, so the tests can
        /// call them from outside the task.
        /// </summary>
        public void SetText(Param param, string text) { SetParamFixedTextValue(param, text); }

        public object Data(string name) { return GetData(name); }

        public object Data(string name, object value) { return SetData(name, value); }

        public void Run(WorkflowCommand command, Action done) { RunCommandUntilFinish(command, done); }

        /// <summary>
        /// Sends the task's own back event, which the tests see move the workflow back without
        /// running this task's OnAction.
        /// </summary>
        public void Back() { SendBackEvent(); }
    }

    public class StepArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Every StepArgs shares this param. It is read and written in one section of the AllSite
        /// settings, named once per process through Stores.NewSection, with 0 as its default.
        /// </summary>
        public static readonly IntParam Total = new IntParam("Total", new ArgSettings(new ISettings[] { Stores.AllSite() }, Stores.NewSection()), 0);

        public StepArgs()
        {
            // Registering Total here is what lets OK commit it and Cancel restore it, as the first
            // panel test shows.
            AddParam(Total);
        }
    }

    /// <summary>A, then B when UseB holds (else C), then C, then the end.</summary>
    public class ThreeStepWorkflow : PanelBasedWorkflow
    {
        public readonly StepTask A, B, C;
        /// <summary>
        /// Read by the A-to-B link's condition each time the links are followed, so a test can
        /// switch the route between steps.
        /// </summary>
        public bool UseB;
        /// <summary>
        /// Counts OnInit calls. Execute on an unlicensed workflow leaves it at 0.
        /// </summary>
        public int Inits;

        public ThreeStepWorkflow(IWorkflowArgs args)
            : base(args)
        {
            A = new StepTask(args, "A");
            B = new StepTask(args, "B");
            C = new StepTask(args, "C");
            // With UseB true the tests see A lead to B, and otherwise to C. B always leads to C,
            // and C ends the workflow.
            AddInitialTask(A);
            AddTaskLink(A, () => UseB, B);
            AddTaskLink(A, C);
            AddTaskLink(B, C);
            SetFinalTask(C);
        }

        public override NLSmartString WorkflowName { get { return NLSmartString.FromFixedText("Three steps"); } }

        protected override void OnRightfunctionKey(object sender, EventArgs args) { }

        protected override bool OnInit()
        {
            Inits++;
            return true;
        }
    }

    /// <summary>Two first tasks, each started by a left bar button (added through both overloads).</summary>
    public class ButtonWorkflow : PanelBasedWorkflow
    {
        public readonly StepTask A, B;
        /// <summary>
        /// The test sets this before the run, and OnInit passes it to AddLeftBarButton.
        /// </summary>
        public IToolbar Toolbar;

        public ButtonWorkflow(IWorkflowArgs args)
            : base(args)
        {
            A = new ButtonTaskA(args);
            B = new ButtonTaskB(args);
            AddInitialTask(A);
            AddInitialTask(B);
            SetFinalTask(A);
            SetFinalTask(B);
        }

        public override NLSmartString WorkflowName { get { return NLSmartString.FromFixedText("Buttons"); } }

        protected override void OnRightfunctionKey(object sender, EventArgs args) { }

        protected override bool OnInit()
        {
            // Each button names its task by type, so A and B need distinct subclasses. The test's
            // button factory sees these calls in order, so buttons[0] starts A and buttons[1]
            // starts B.
            AddLeftBarButton(UIBitmapButton.Elevation_Option, Toolbar, (EventHandler)null, typeof(ButtonTaskA), NLSmartString.Empty);
            AddLeftBarButton((UIBitmapButton)2, Toolbar, 1, (EventHandler)null, typeof(ButtonTaskB), NLSmartString.Empty);
            return true;
        }
    }

    /// <summary>
    /// Distinct types let each left bar button name its task by Type.
    /// </summary>
    public class ButtonTaskA : StepTask { public ButtonTaskA(IWorkflowArgs args) : base(args, "A") { } }

    public class ButtonTaskB : StepTask { public ButtonTaskB(IWorkflowArgs args) : base(args, "B") { } }

    public class OneStepWorkflow : SingleTaskWorkflow
    {
        public OneStepWorkflow(IWorkflowArgs args)
            : base(args, new StepTask(args, "Only"))
        {
        }

        /// <summary>
        /// m_task holds the task passed to the base constructor; it is cast back here so the test
        /// can reach its counters.
        /// </summary>
        public StepTask Task { get { return (StepTask)m_task; } }

        protected override void OnRightfunctionKey(object sender, EventArgs args) { }
    }

    public class WorkflowEngineTests
    {
        private const WORKFLOW_TYPE THREE_STEPS = (WORKFLOW_TYPE)7101;
        private const WORKFLOW_TYPE ONE_STEP = (WORKFLOW_TYPE)7102;

        /// <summary>
        /// Registers the type with StepArgs and creates one instance. Because every test calls this
        /// with the same types on the shared manager, registering an already registered type must
        /// still return true. The cast throws if the manager builds another class.
        /// </summary>
        private static T Create<T>(WORKFLOW_TYPE type) where T : class, IWorkflow
        {
            Assert.True(WorkflowManager.Instance.RegisterWorkflow(type, typeof(T), typeof(StepArgs)));
            return (T)WorkflowManager.Instance.CreateWorkflow(type);
        }

        [Fact]
        public void RegisteredWorkflows_AreCreatedOnTheOneArgsOfTheirArgsType()
        {
            ThreeStepWorkflow first = Create<ThreeStepWorkflow>(THREE_STEPS);
            OneStepWorkflow second = Create<OneStepWorkflow>(ONE_STEP);

            // Each CreateWorkflow call makes a new workflow, but all workflows registered with
            // StepArgs share one args object.
            Assert.NotSame(first, WorkflowManager.Instance.CreateWorkflow(THREE_STEPS));
            Assert.Same(first.Args, second.Args);
            Assert.Same(first.Args, WorkflowManager.Instance.CreateWorkflow(THREE_STEPS).Args);
            // 7199 is never registered, so CreateWorkflow gives null. Registering it with a type
            // that is not a workflow, or with an args type that is not workflow args, returns
            // false.
            Assert.Null(WorkflowManager.Instance.CreateWorkflow((WORKFLOW_TYPE)7199));
            Assert.False(WorkflowManager.Instance.RegisterWorkflow((WORKFLOW_TYPE)7199, typeof(StepTask), typeof(StepArgs)));
            Assert.False(WorkflowManager.Instance.RegisterWorkflow((WORKFLOW_TYPE)7199, typeof(ThreeStepWorkflow), typeof(object)));
        }

        [Fact]
        public void PanelWorkflow_MovesNextAndBack_OkCommitsParams_CancelRestoresThem()
        {
            Host host = new Host();
            ThreeStepWorkflow wf = Create<ThreeStepWorkflow>(THREE_STEPS);
            // When C acts, its hook writes 8 into Total as fixed text, so the final OK commits
            // that value.
            wf.C.OnActionHook = () => wf.C.SetText(StepArgs.Total, "8");
            host.Script = () =>
            {
                // At load the panels along the current route exist: A is active and C is reached
                // from A while UseB is false. B has no panel yet.
                host.Raise("OnDialogLoaded");
                Assert.True(host.PanelOf(wf.A).Active);
                Assert.NotNull(host.PanelOf(wf.C));
                Assert.Null(host.PanelOf(wf.B));

                wf.UseB = true;
                // OK runs A's OnAction and, with UseB now true, moves on to B.
                host.Raise("OnOK");
                Assert.Equal(1, wf.A.Actions);
                Assert.False(host.PanelOf(wf.A).Active);
                Assert.True(host.PanelOf(wf.B).Active);

                host.Raise("OnBack");
                Assert.True(host.PanelOf(wf.A).Active);
                Assert.False(host.PanelOf(wf.B).Active);

                // Two OKs after the Back: A acts a second time, B acts once, and C is reached.
                host.Raise("OnOK");
                host.Raise("OnOK");
                Assert.True(host.PanelOf(wf.C).Active);
                // OK on the final task ends the run, which Run reports as true.
                host.Raise("OnOK");
            };

            Assert.True(host.Run(wf));

            // A acted twice because of the Back; B and C acted once each.
            Assert.Equal(new[] { 2, 1, 1 }, new[] { wf.A.Actions, wf.B.Actions, wf.C.Actions });
            // Every panel made during the run is disposed when the run ends.
            Assert.All(host.Panels.Values, p => Assert.True(p.Disposed));
            Assert.Equal(8, StepArgs.Total.IntValue);
            int stored = 0;
            // The OK committed 8 both to the param and to the AllSite settings store under the
            // param's section.
            Assert.True(Stores.AllSite().ReadSetting("Total", StepArgs.Total.Settings.Section, ref stored));
            Assert.Equal(8, stored);

            // A second run changes the param, then cancels: the value of before comes back.
            Host host2 = new Host();
            ThreeStepWorkflow wf2 = (ThreeStepWorkflow)WorkflowManager.Instance.CreateWorkflow(THREE_STEPS);
            wf2.A.OnActionHook = () => wf2.A.SetText(StepArgs.Total, "99");
            host2.Script = () =>
            {
                host2.Raise("OnDialogLoaded");
                // Picking a later task in the dialog leaves the current one for it.
                Fake<IGCWorkflowDialog>.Raise(host2.Dialog, "OnActivateTask", host2.Dialog, new TaskEventArgs(wf2.C));
                Assert.True(host2.PanelOf(wf2.C).Active);
                // Leaving A for C ran A's OnAction and its hook, so Total already holds 99 before
                // Cancel.
                Assert.Equal(99, StepArgs.Total.IntValue);
                host2.Raise("OnCancel");
            };

            // Cancel makes Run return false, and both the param and the stored setting go back to
            // 8.
            Assert.False(host2.Run(wf2));
            Assert.Equal(8, StepArgs.Total.IntValue);
            Assert.True(Stores.AllSite().ReadSetting("Total", StepArgs.Total.Settings.Section, ref stored));
            Assert.Equal(8, stored);
        }

        [Fact]
        public void APanelThatTheLinksNowPassOver_IsDropped()
        {
            Host host = new Host();
            ThreeStepWorkflow wf = Create<ThreeStepWorkflow>(THREE_STEPS);
            host.Script = () =>
            {
                host.Raise("OnDialogLoaded");
                wf.UseB = true;
                host.Raise("OnOK");
                host.Raise("OnBack");
                // Back to A with UseB off sends the next OK to C. B's panel is removed because the
                // route no longer passes it.
                wf.UseB = false;
                host.Raise("OnOK");
                Assert.True(host.PanelOf(wf.C).Active);
                Assert.Null(host.PanelOf(wf.B));

                // Back from C returns to A, the task C was reached from, not to B.
                host.Raise("OnBack");
                Assert.True(host.PanelOf(wf.A).Active);
                host.Raise("OnCancel");
            };

            Assert.False(host.Run(wf));
        }

        [Fact]
        public void ATasksOwnBackEvent_GoesBack()
        {
            Host host = new Host();
            ThreeStepWorkflow wf = Create<ThreeStepWorkflow>(THREE_STEPS);
            host.Script = () =>
            {
                host.Raise("OnDialogLoaded");
                wf.UseB = true;
                host.Raise("OnOK");
                // B's own back event returns to A. Only A's panel is active afterwards, and B
                // never acts.
                wf.B.Back();
                Assert.True(host.PanelOf(wf.A).Active);
                Assert.False(host.PanelOf(wf.B).Active);
                Assert.False(host.PanelOf(wf.C).Active);
                host.Raise("OnCancel");
            };

            Assert.False(host.Run(wf));
            Assert.Equal(0, wf.B.Actions);
        }

        [Fact]
        public void ExecuteWithoutUI_RefusesAnUnlicensedWorkflow_BeforeRunningIt()
        {
            // The workflow is unlicensed here, so Execute without a UI refuses before OnInit or
            // any task runs.
            ThreeStepWorkflow fresh = Create<ThreeStepWorkflow>(THREE_STEPS);
            Assert.False(fresh.Execute());
            Assert.Equal(0, fresh.Inits);
            Assert.Equal(0, fresh.A.Actions);

            // A single task workflow runs its task through the dialog; the application it ran in
            // then refuses the licence, and the user is told.
            Host host = new Host();
            OneStepWorkflow single = Create<OneStepWorkflow>(ONE_STEP);
            host.Script = () =>
            {
                host.Raise("OnDialogLoaded");
                Assert.True(host.PanelOf(single.Task).Active);
                host.Raise("OnOK");
            };
            // Run through the host succeeds, and the only task acts once.
            Assert.True(host.Run(single));
            Assert.Equal(1, single.Task.Actions);

            // The task count stays at 1, and the host holds exactly one message.
            Assert.False(single.Execute());
            Assert.Equal(1, single.Task.Actions);
            Assert.Single(host.Messages);
        }

        [Fact]
        public void LeftBarButtons_AddedThroughBothOverloads_EachStartTheirTask()
        {
            Host host = new Host();
            System.Collections.Generic.List<IGCBitmapButtonControl> buttons = new System.Collections.Generic.List<IGCBitmapButtonControl>();
            // Extra answers the host's CreateBitmapButtonControl calls. Each button it makes
            // reports the requested type and is kept in creation order, so the list lines up with
            // the AddLeftBarButton calls in OnInit.
            host.Extra = (n, a) =>
            {
                if (n != "CreateBitmapButtonControl")
                    return null;
                UIBitmapButton type = (UIBitmapButton)a[0];
                IGCBitmapButtonControl button = Fake<IGCBitmapButtonControl>.Of((m, b) => m == "get_ButtonType" ? (object)type : null);
                buttons.Add(button);
                return button;
            };
            Assert.True(WorkflowManager.Instance.RegisterWorkflow((WORKFLOW_TYPE)7103, typeof(ButtonWorkflow), typeof(StepArgs)));
            ButtonWorkflow wf = (ButtonWorkflow)WorkflowManager.Instance.CreateWorkflow((WORKFLOW_TYPE)7103);
            // A toolbar whose every member returns null, which is enough for AddLeftBarButton in
            // these calls.
            wf.Toolbar = Fake<IToolbar>.Of((n, a) => null);
            host.Script = () =>
            {
                host.Raise("OnDialogLoaded");
                Assert.True(host.PanelOf(wf.A).Active);

                // Clicking the second button starts B. A's panel is removed rather than just
                // deactivated, and B's panel becomes active.
                Fake<IGCBitmapButtonControl>.Raise(buttons[1], "Click", buttons[1], EventArgs.Empty);
                Assert.Null(host.PanelOf(wf.A));
                Assert.True(host.PanelOf(wf.B).Active);

                // The first button brings A back as the active task.
                Fake<IGCBitmapButtonControl>.Raise(buttons[0], "Click", buttons[0], EventArgs.Empty);
                Assert.True(host.PanelOf(wf.A).Active);
                host.Raise("OnCancel");
            };

            Assert.False(host.Run(wf));
        }

        [Fact]
        public void AfterARun_ItsTasksNoLongerReachTheWorkflow()
        {
            Host host = new Host();
            OneStepWorkflow wf = Create<OneStepWorkflow>(ONE_STEP);
            host.Script = () =>
            {
                host.Raise("OnDialogLoaded");
                host.Raise("OnOK");
            };
            Assert.True(host.Run(wf));

            // These non-public WorkflowPanelTask fields hold the handlers through which a task
            // reports to its workflow. Each must be null once the run is over, so a finished run
            // leaves the task holding none of the workflow's handlers.
            foreach (string name in new[] { "TaskFinished", "CommandFailed", "TaskPanelOpened", "OnOKEvent", "OnPostedOKEvent", "OnCancelEvent", "OnBackEvent" })
            {
                // The fields are looked up by name. If one is renamed, GetField returns null and
                // GetValue throws, failing the test.
                FieldInfo handlers = typeof(WorkflowPanelTask).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.True(handlers.GetValue(wf.Task) == null, name);
            }
        }

        [Fact]
        public void BackOnTheFirstTask_StaysThere_AndCancelEndsTheRun()
        {
            Host host = new Host();
            ThreeStepWorkflow wf = Create<ThreeStepWorkflow>(THREE_STEPS);
            host.Script = () =>
            {
                host.Raise("OnDialogLoaded");
                // Back on the first task keeps A active and runs no OnAction.
                host.Raise("OnBack");
                Assert.True(host.PanelOf(wf.A).Active);
                host.Raise("OnCancel");
            };

            Assert.False(host.Run(wf));
            Assert.Equal(0, wf.A.Actions);
        }
    }
}
