/*
 * Runs workflow commands inside a live one-task workflow and checks their results, threads,
 * progress dialogs and completion callbacks. WithLiveTask registers and creates a workflow and
 * runs it in the fake Host. The dialog's ShowDialog runs a script that loads the dialog, runs the
 * test's check with the task live, then cancels the workflow. Synchronous steps run on the thread
 * running the script and asynchronous ones on another thread, each under its own progress dialog.
 * The tests also cover commands run after the workflow ended, async work that ends before its
 * dialog is shown, cancelling, and MultiWorkflowCommand's rules for skipping and stopping.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.TELMELIX.Framework.Workflow;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Workflow
{
    public class CommandTests
    {
        /// <summary>
        /// A synchronous command that logs its name, records the thread it ran on and returns a
        /// fixed result. Giving it CanExecute false lets a MultiWorkflowCommand skip it.
        /// </summary>
        private sealed class SyncStep : SynchronousCommand
        {
            private readonly bool m_result;
            private readonly bool m_canExecute;
            public readonly List<string> Log;
            public readonly string Name;

            public SyncStep(WorkflowPanelTask task, string name, bool result, List<string> log, bool canExecute = true)
                : base(task)
            {
                Name = name;
                m_result = result;
                Log = log;
                m_canExecute = canExecute;
            }

            public override bool IsCancelEnabled { get { return false; } }
            public override bool CanExecute { get { return m_canExecute; } }
            /// <summary>
            /// Set by OnExecute and compared with the id of the thread running the script.
            /// </summary>
            public int Thread;

            protected override bool OnExecute()
            {
                Thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                Log.Add(Name);
                return m_result;
            }

            protected override bool OnFinish() { return true; }
        }

        /// <summary>Works on a worker thread until it is cancelled (or at once, when told so).</summary>
        private sealed class AsyncStep : AsynchronousCommand
        {
            private readonly bool m_waitForCancel;
            public int Thread;
            public bool Cancelled;
            /// <summary>
            /// Counts OnStart calls, to show that OnStart runs once per run.
            /// </summary>
            public int Starts;

            public AsyncStep(WorkflowPanelTask task, bool waitForCancel)
                : base(task)
            {
                m_waitForCancel = waitForCancel;
            }

            public override bool IsCancelEnabled { get { return true; } }
            protected override bool OnStart() { Starts++; return true; }
            protected override bool OnFinish() { return true; }
            protected override bool OnCancel() { Cancelled = true; return true; }

            protected override bool OnExecute()
            {
                Thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
                // When told to wait, the work polls IsCancelled every 10 ms, so only a cancel ends
                // it. The result is success unless the command was cancelled.
                while (m_waitForCancel && !IsCancelled)
                    System.Threading.Thread.Sleep(10);
                return !IsCancelled;
            }
        }

        /// <summary>Runs the check inside a one-task workflow, where the task has its UI.</summary>
        private static void WithLiveTask(Action<Host, StepTask> check)
        {
            Host host = new Host();
            // The workflow is registered and created through the WorkflowManager singleton under
            // type 7201, with OneStepWorkflow and StepArgs.
            Assert.True(WorkflowManager.Instance.RegisterWorkflow((WORKFLOW_TYPE)7201, typeof(OneStepWorkflow), typeof(StepArgs)));
            OneStepWorkflow wf = (OneStepWorkflow)WorkflowManager.Instance.CreateWorkflow((WORKFLOW_TYPE)7201);
            bool checkedIt = false;
            // The script stands in for the user inside the dialog's ShowDialog: it loads the
            // dialog, runs the check while the task is live, then cancels to end the workflow.
            host.Script = () =>
            {
                host.Raise("OnDialogLoaded");
                check(host, wf.Task);
                checkedIt = true;
                host.Raise("OnCancel");
            };
            // Host.Run rethrows a failed assertion from inside the script, so it fails this test.
            host.Run(wf);
            // Fails the test if the workflow returned without ever showing its dialog, which would
            // otherwise skip the check silently.
            Assert.True(checkedIt);
        }

        [Fact]
        public void SyncAndAsyncCommands_RunUnderAProgressDialog_AndReportTheirResult()
        {
            WithLiveTask((host, task) =>
            {
                int ui = Thread.CurrentThread.ManagedThreadId;
                List<string> log = new List<string>();
                int finished = 0;

                SyncStep ok = new SyncStep(task, "ok", true, log);
                task.Run(ok, () => finished++);
                // Run returns only after the command has finished, so its result and thread can be
                // read at once.
                Assert.True(ok.IsSuccess);
                Assert.Equal(ui, ok.Thread);

                SyncStep failing = new SyncStep(task, "failing", false, log);
                task.Run(failing, () => finished++);
                Assert.False(failing.IsSuccess);

                AsyncStep async = new AsyncStep(task, false);
                task.Run(async, () => finished++);
                Assert.True(async.IsSuccess);
                // The asynchronous work ran off the script's thread, and OnStart was called
                // exactly once.
                Assert.NotEqual(ui, async.Thread);
                Assert.Equal(1, async.Starts);

                Assert.Equal(3, finished);
                // Each of the three commands got its own progress dialog, and every one was
                // closed.
                Assert.Equal(3, host.Progresses.Count);
                Assert.All(host.Progresses, p => Assert.True(p.Closed));
            });
        }

        [Fact]
        public void Commands_OnATaskWhoseWorkflowHasEnded_RunAndCloseTheirDialogs()
        {
            Host host = null;
            StepTask task = null;
            // host and task are kept for use after the workflow has ended.
            WithLiveTask((h, t) => { host = h; task = t; });
            // the ended workflow took the task's invoker away
            SyncStep late = new SyncStep(task, "late", true, new List<string>());
            AsyncStep lateAsync = new AsyncStep(task, false);
            int finished = 0;
            task.Run(late, () => finished++);
            task.Run(lateAsync, () => finished++);
            // Both callbacks ran even though the workflow is over.
            Assert.Equal(2, finished);
            Assert.True(late.IsSuccess);
            Assert.True(lateAsync.IsSuccess);
            Assert.All(host.Progresses, p => Assert.True(p.Closed));
        }

        [Fact]
        public void AsyncCommandsWhoseWorkEndsAtOnce_AllComplete()
        {
            WithLiveTask((host, task) =>
            {
                // Here the progress dialogs do not wait to be shown, so the work can end before
                // ShowDialog starts; thirty runs check that every one still completes.
                host.StartAtOnce = true;
                int finished = 0;
                for (int i = 0; i < 30; i++)
                    task.Run(new AsyncStep(task, false), () => finished++);
                Assert.Equal(30, finished);
            });
        }

        [Fact]
        public void CancellingARunningAsyncCommand_Returns()
        {
            WithLiveTask((host, task) =>
            {
                // The fake dialog presses Cancel once the work has started. Because this step
                // waits for IsCancelled, only that cancel can end it.
                host.CancelProgressOnStart = true;
                AsyncStep async = new AsyncStep(task, true);
                bool finished = false;

                task.Run(async, () => finished = true);

                Assert.True(finished);
                // IsCancelled comes from the base class and Cancelled from the OnCancel override.
                // Both are set, and the result is failure.
                Assert.True(async.IsCancelled);
                Assert.True(async.Cancelled);
                Assert.False(async.IsSuccess);
            });
        }

        [Fact]
        public void MultiCommand_SkipsWhatCannotRun_AndStopsAtTheFirstFailure()
        {
            WithLiveTask((host, task) =>
            {
                List<string> log = new List<string>();
                MultiWorkflowCommand good = new MultiWorkflowCommand(task,
                    new SyncStep(task, "skipped", true, log, false), new SyncStep(task, "first", true, log));
                task.Run(good, () => { });
                Assert.True(good.IsSuccess);

                MultiWorkflowCommand bad = new MultiWorkflowCommand(task,
                    new SyncStep(task, "second", true, log), new SyncStep(task, "broken", false, log), new SyncStep(task, "never", true, log));
                bool finished = false;
                task.Run(bad, () => finished = true);
                Assert.True(finished);
                Assert.False(bad.IsSuccess);

                // "skipped" is absent, and the run stopped after "broken", so "never" did not run.
                Assert.Equal(new[] { "first", "second", "broken" }, log);
            });
        }
    }
}
