/*
 * Fakes the application side that a workflow runs against, so workflow and command tests need no
 * real UI. Host builds stub logger, application, main form and UI factory objects. The factory
 * creates a workflow dialog whose ShowDialog runs the test's Script, expandable panels whose state
 * lives in Panel records, and ProgressFake dialogs for commands. The main form's BeginInvoke and
 * the dialog's Invoke run a delegate at once. The dialog's BeginInvoke instead queues it on
 * UiQueue, which a ProgressFake drains in its ShowDialog loop. An exception thrown by the script
 * is stored and rethrown by Run once the workflow returns.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Application;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Tests.Workflow
{
    /// <summary>
    /// What the application hands in to run a workflow, faked: the UI factory, the application,
    /// the main form, the workflow dialog (whose ShowDialog runs <see cref="Script"/> in place of
    /// the user), one expandable panel per task and the progress dialogs of commands.
    /// </summary>
    internal sealed class Host
    {
        public sealed class Panel
        {
            /// <summary>
            /// Flags driven by the fake panel's calls; Removed marks a panel that its dialog
            /// removed.
            /// </summary>
            public bool Active, Opened, Removed, Disposed;
        }

        /// <summary>
        /// Written when the dialog adds a panel; a task given a second panel overwrites its entry.
        /// </summary>
        public readonly Dictionary<WorkflowPanelTask, Panel> Panels = new Dictionary<WorkflowPanelTask, Panel>();
        public readonly List<string> Messages = new List<string>();
        public readonly List<ProgressFake> Progresses = new List<ProgressFake>();
        /// <summary>
        /// Concurrent because BeginInvoke may enqueue from other threads while a progress dialog
        /// drains the queue.
        /// </summary>
        public readonly ConcurrentQueue<Action> UiQueue = new ConcurrentQueue<Action>();
        public readonly IGCUIFactory Factory;
        public readonly IGCForm MainForm;
        public IGCWorkflowDialog Dialog;
        public Action Script;
        /// <summary>Answers the factory calls the host does not answer itself.</summary>
        public Func<string, object[], object> Extra;
        /// <summary>
        /// Returned by the dialog's ShowDialog, and read and written through its DialogResult
        /// property.
        /// </summary>
        public DialogResult Result = DialogResult.None;
        public bool CancelProgressOnStart;
        /// <summary>The progress dialogs' Start returns at once, not when they are shown.</summary>
        public bool StartAtOnce;

        public Host()
        {
            IApplicationLogger logger = Fake<IApplicationLogger>.Of((n, a) => null);
            IApplication application = Fake<IApplication>.Of((n, a) =>
                n == "GetApplicationLogger" ? logger : n == "VerifyLicensedForModule" ? (object)false : null);
            // The main form's BeginInvoke runs the delegate at once on the calling thread.
            MainForm = Fake<IGCForm>.Of((n, a) => n == "BeginInvoke" ? Run((Delegate)a[0], a) : null);
            Factory = Fake<IGCUIFactory>.Of((n, a) =>
            {
                switch (n)
                {
                    case "get_Application": return application;
                    // Each created dialog replaces Dialog, the one that Raise targets.
                    case "CreateWorkflowDialog": return Dialog = NewDialog();
                    // Message boxes are recorded and always answered Yes.
                    case "ShowMessageBox": Messages.Add(a[0].ToString()); return MessageBoxResultType.Yes;
                    case "CreateWaitMessageBox":
                        // a[2] is the cancel callback handed in by the command; the fake calls it
                        // when it presses Cancel.
                        ProgressFake progress = new ProgressFake(this, (CancelCallback)a[2]);
                        Progresses.Add(progress);
                        return progress;
                    // Any other call goes to Extra when it is set, and returns null otherwise.
                    default: return Extra == null ? null : Extra(n, a);
                }
            });
        }

        /// <summary>
        /// Maps each fake panel back to its state, so RemoveExpandablePanel can mark it removed.
        /// </summary>
        private readonly Dictionary<IGCExpandablePanel, Panel> m_panelStates = new Dictionary<IGCExpandablePanel, Panel>();
        private Exception m_scriptError;

        /// <summary>Runs the workflow in this host; a failure inside the script fails the caller.</summary>
        public bool Run(IWorkflow workflow)
        {
            bool result = workflow.Execute(Factory, MainForm);
            // The script runs inside ShowDialog, deep in the workflow's code, so its exception is
            // stored there. It is rethrown here after Execute returns, keeping its original stack
            // trace.
            if (m_scriptError != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(m_scriptError).Throw();
            return result;
        }

        public Panel PanelOf(WorkflowPanelTask task)
        {
            Panel panel;
            // A removed panel counts as gone, so both a removed panel and a task that never had
            // one give null.
            return Panels.TryGetValue(task, out panel) && !panel.Removed ? panel : null;
        }

        public void Raise(string eventName)
        {
            // Fires the event on the current dialog, with the dialog as sender and
            // EventArgs.Empty; the dialog must already have been created.
            Fake<IGCWorkflowDialog>.Raise(Dialog, eventName, Dialog, EventArgs.Empty);
        }

        private static object Run(Delegate method, object[] args)
        {
            // An EventHandler is called with a null sender and empty args. Any other delegate gets
            // the object array that follows it, or no arguments, so BeginInvoke(d, new object[] {
            // x }) calls d(x).
            if (method is EventHandler)
                method.DynamicInvoke(null, EventArgs.Empty);
            else
                method.DynamicInvoke(args.Length > 1 ? (object[])args[1] : null);
            return null;
        }

        private IGCWorkflowDialog NewDialog()
        {
            return Fake<IGCWorkflowDialog>.Of((n, a) =>
            {
                switch (n)
                {
                    case "AddExpandablePanel": return NewPanel((WorkflowPanelTask)a[0]);
                    case "RemoveExpandablePanel":
                        m_panelStates[(IGCExpandablePanel)a[0]].Removed = true;
                        return null;
                    case "ShowDialog":
                        try
                        {
                            // Script must be set before the workflow shows its dialog.
                            Script();
                        }
                        catch (Exception e)
                        {
                            m_scriptError = e;
                        }
                        return Result;
                    case "get_DialogResult": return Result;
                    case "set_DialogResult": Result = (DialogResult)a[0]; return null;
                    case "Invoke": return Run((Delegate)a[0], a);
                    case "BeginInvoke":
                        Delegate method = (Delegate)a[0];
                        // Queued rather than run: it runs when a progress dialog's ShowDialog
                        // drains UiQueue.
                        UiQueue.Enqueue(() => Run(method, a));
                        return null;
                    default: return null;
                }
            });
        }

        private IGCExpandablePanel NewPanel(WorkflowPanelTask task)
        {
            Panel state = new Panel();
            // The closure below shares this Panel record, so tests read the panel's current state.
            Panels[task] = state;
            IGCExpandablePanel panel = null;
            panel = Fake<IGCExpandablePanel>.Of((n, a) =>
            {
                switch (n)
                {
                    case "get_IsActive": return state.Active;
                    case "get_IsOpened": return state.Opened;
                    case "Activate": state.Active = true; return null;
                    case "Deactivate": state.Active = false; return null;
                    case "Open": state.Opened = true; return null;
                    case "Close": state.Opened = false; return null;
                    case "Dispose": state.Disposed = true; return null;
                    default: return null;
                }
            });
            m_panelStates[panel] = state;
            return panel;
        }
    }

    /// <summary>
    /// The modal progress dialog of a command: ShowDialog runs the work posted to the UI thread
    /// until the command closes it (and, when asked, presses Cancel once the command started).
    /// </summary>
    internal sealed class ProgressFake : IProgressDialog
    {
        private readonly Host m_host;
        private readonly CancelCallback m_cancel;
        /// <summary>
        /// Signalled when ShowDialog begins; Start waits on it so the work begins while the dialog
        /// is showing.
        /// </summary>
        private readonly ManualResetEvent m_shown = new ManualResetEvent(false);
        /// <summary>
        /// volatile because these flags may be written on a different thread from the ShowDialog
        /// loop that polls them.
        /// </summary>
        private volatile bool m_started;
        private volatile bool m_closed;

        public ProgressFake(Host host, CancelCallback cancel)
        {
            m_host = host;
            m_cancel = cancel;
        }

        public bool Closed { get { return m_closed; } }
        public bool CancelPressed { get; private set; }
        public bool IsCancelled { get { return CancelPressed; } }

        public void ShowDialog()
        {
            m_shown.Set();
            // Throws after 20 seconds, so a command that never closes its dialog fails the test
            // instead of hanging it.
            DateTime deadline = DateTime.UtcNow.AddSeconds(20);
            while (!m_closed)
            {
                if (DateTime.UtcNow > deadline)
                    throw new TimeoutException("the progress dialog was never closed");
                Action action;
                // Runs every queued BeginInvoke delegate on this thread, standing in for a message
                // loop.
                while (m_host.UiQueue.TryDequeue(out action))
                    action();
                // Cancel is pressed at most once, and only after the work has started.
                if (m_host.CancelProgressOnStart && m_started && !CancelPressed)
                {
                    CancelPressed = true;
                    m_cancel();
                }
                // The short sleep keeps the polling loop from spinning.
                Thread.Sleep(5);
            }
        }

        /// <summary>The work starts once the dialog is on screen, unless the host starts it at once.</summary>
        public void Start()
        {
            // Waits at most 5 seconds for ShowDialog. With StartAtOnce the work may start, and
            // even finish, before the dialog is shown.
            if (!m_host.StartAtOnce)
                m_shown.WaitOne(5000);
            m_started = true;
        }

        /// <summary>
        /// Closing only ends the ShowDialog loop.
        /// </summary>
        public void EndAndDispose() { m_closed = true; }
        public NLSmartString Title { get; set; }
        public void Update(int iProgressPercentage) { }
        public void Update(NLSmartString waitingInfoText) { }
        public void Update(NLSmartString waitingInfoText, int iProgressPercentage) { }
        public void Update(NLSmartString waitingInfoText, NLSmartString cancelText, int iProgressPercentage) { }
        public void ShowProgressBar(bool bShow) { }
        public void ShowProgressBar(bool bShow, bool bShouldResetWaitCursor) { }
        public void HideCancelButton() { }
    }
}
