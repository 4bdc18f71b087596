/*
 * Exercises the BlueBerryTask framework through small test doubles that record what happens to
 * them: stop calls, loop bodies, tick frequencies, worker threads and delivered hints. Tests drive
 * tasks either directly with Start, ExecuteOneStep, Pause, FinishNow and Cancel, or through the
 * singleton task manager, and read results from a shared log list or counters. The manager,
 * resource manager and hint manager are singletons shared by all tests. Tests that lock resources
 * therefore take fresh resource IDs and release the locks afterwards. Tests that use the manager
 * restore it in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.TELMELIX.BlueBerryTask;
using Xunit;
using BBTask = Brimeto.TELMELIX.BlueBerryTask.BlueBerryTask;
using LockType = Brimeto.TELMELIX.BlueBerryTask.TasksOnBlueBerryResource.ResourceLockType;

namespace Brimeto.TELMELIX.Tests.BlueBerryTask
{
    /// <summary>A plain task that writes its name to a log when it stops.</summary>
    internal class LoggingTask : BBTask
    {
        /// <summary>
        /// May be null; OnStopped then only counts, which lets lock and hint tests skip logging.
        /// </summary>
        public readonly List<string> Log;
        public readonly string Name;
        /// <summary>
        /// Counts OnStopped calls so tests can check that a task is stopped exactly once.
        /// </summary>
        public int Stopped;
        /// <summary>
        /// Collects every hint delivered through OnHint; the hint test expects exactly one per
        /// registered task.
        /// </summary>
        public readonly List<BlueBerryHint> Hints = new List<BlueBerryHint>();

        public LoggingTask(List<string> log, string name) { Log = log; Name = name; }

        public override void OnStopped() { Stopped++; if (Log != null) Log.Add(Name); }

        public override void OnHint(BlueBerryHint hint) { Hints.Add(hint); }
    }

    /// <summary>A loop task that runs its body a given number of times.</summary>
    internal class CountingLoop : BlueBerryLoopTask
    {
        /// <summary>
        /// Count is the number of loop bodies run; once it reaches Target, ExecuteLoop returns true
        /// and the loop finishes.
        /// </summary>
        public int Count, Target, Stopped;
        public bool LowFrequency;
        public List<string> Log;
        public string Name;
        /// <summary>
        /// When null, no lock is requested; when set, each step asks for a permanent lock of
        /// LockKind, which defaults to WriteLock.
        /// </summary>
        public uint? WriteResource;
        public LockType LockKind = LockType.WriteLock;
        /// <summary>
        /// Records the frequency of every step, including steps whose body the base class skips, so
        /// tests can count low and high ticks separately.
        /// </summary>
        public readonly List<BlueBerryTaskFrequency> Ticks = new List<BlueBerryTaskFrequency>();

        /// <summary>
        /// Returning true makes the base step skip the body on high ticks, as the tests expect.
        /// </summary>
        public override bool IsUpdatedAtLowFrequency() { return LowFrequency; }

        public override void ExecuteOneStep(BlueBerryTaskFrequency frequency)
        {
            // Recorded before any check, so refused or skipped steps still appear in Ticks.
            Ticks.Add(frequency);
            // The lock is asked for again on each step: a refused request is dropped by GetAllLocks.
            if (WriteResource.HasValue && !IsFinished && !IsCancelled)
                Locks.SetPermanentLockRequest(WriteResource.Value, LockKind);
            // The base step decides whether ExecuteLoop runs on this tick.
            base.ExecuteOneStep(frequency);
        }

        public override bool ExecuteLoop()
        {
            Count++;
            if (Log != null) Log.Add(Name + Count);
            // With Target 2, the first call gives Count 1 and returns false; the second gives
            // Count 2 and returns true.
            return Count >= Target;
        }

        /// <summary>
        /// Tasks with a resource log no stop entry, so the lock-order test's log holds only body
        /// entries such as "a1 a2 b1 b2".
        /// </summary>
        public override void OnStopped() { Stopped++; if (Log != null && WriteResource == null) Log.Add(Name); }
    }

    /// <summary>A thread-once task whose work waits for a gate the test opens.</summary>
    internal class GatedThreadTask : BlueBerryThreadOnceTask
    {
        /// <summary>
        /// Starts closed. MainThreadExecute opens it, so the worker ends only after the main side
        /// has polled at least once. The 5000 ms timeout keeps a missing poll from hanging the
        /// test.
        /// </summary>
        public readonly ManualResetEvent Gate = new ManualResetEvent(false);
        /// <summary>
        /// WorkerThread stays 0 until the worker runs; tests compare it with the test thread's ID
        /// to prove the work ran elsewhere.
        /// </summary>
        public int WorkerThread, MainPolls, Stopped;
        public bool UntilCancelled;
        public List<string> Log;

        protected override void ThreadExecute()
        {
            WorkerThread = Thread.CurrentThread.ManagedThreadId;
            if (UntilCancelled)
            {
                bool cancelled, paused;
                // Polls the commands every millisecond and returns only on cancel, so this task
                // ends only through Cancel.
                do { ThreadGetCommands(out cancelled, out paused); Thread.Sleep(1); } while (!cancelled);
                return;
            }
            Gate.WaitOne(5000);
        }

        /// <summary>
        /// Main-thread side of the task: each call counts a poll and releases the waiting worker.
        /// </summary>
        public override void MainThreadExecute() { MainPolls++; Gate.Set(); }

        public override void OnStopped() { Stopped++; if (Log != null) Log.Add("thread"); }
    }

    /// <summary>A thread-once task that counts work units and obeys pause, resume and cancel.</summary>
    internal class PausableThreadTask : BlueBerryThreadOnceTask
    {
        /// <summary>
        /// Volatile because the worker thread writes it while the test thread reads it in loops and
        /// assertions.
        /// </summary>
        public volatile int Units;
        public int Target = 200;

        protected override void ThreadExecute()
        {
            // Commands are checked before every unit, so a pause or cancel takes effect within one
            // unit.
            while (Units < Target)
            {
                bool cancelled, paused;
                ThreadGetCommands(out cancelled, out paused);
                // Blocks while paused; its cancelled output also lets a cancel issued during the
                // pause end the work.
                if (paused)
                    ThreadWaitForResume(out cancelled);
                if (cancelled)
                    return;
                Units++;
                // Slows the worker so the test can pause it well before Target 200 is reached.
                Thread.Sleep(1);
            }
        }
    }

    /// <summary>A sequence that chains the given tasks when it starts.</summary>
    internal class ChainSequence : BlueBerrySequenceTask
    {
        /// <summary>
        /// Run in array order; must be set before Start, because OnStarting builds the chain from
        /// it.
        /// </summary>
        public IBlueBerryTask[] Steps;
        public bool DisposeSteps;
        public int Stopped;

        public override void OnStarting()
        {
            BlueBerrySequenceTaskStep first = null, prev = null;
            foreach (IBlueBerryTask t in Steps)
            {
                // Every step gets the same DisposeSteps flag.
                BlueBerrySequenceTaskStep s = new BlueBerrySequenceTaskStep(t, DisposeSteps);
                // The first task becomes the head; each later one is linked after the previous
                // step.
                if (prev == null) first = s; else prev.SetNextTask(s);
                prev = s;
            }
            // Hands the head to the base sequence; an empty Steps array leaves it null.
            _nextStep = first;
        }

        public override void OnStopped() { Stopped++; }
    }

    public class BlueBerryTaskTests
    {
        [Fact]
        public void Manager_RunsASequenceOfPlainLoopAndThreadTasks_InOrder_AtLowAndHighFrequency()
        {
            // One log shared by the plain task, the counted loop and the thread task, so entry
            // order shows the sequence order.
            List<string> log = new List<string>();
            LoggingTask plain = new LoggingTask(log, "plain");
            CountingLoop loop = new CountingLoop { Target = 100, Log = log, Name = "loop" };
            CountingLoop lowLoop = new CountingLoop { Target = 2, LowFrequency = true };
            GatedThreadTask thread = new GatedThreadTask { Log = log };
            ChainSequence seq = new ChainSequence { Steps = new IBlueBerryTask[] { plain, loop, lowLoop, thread } };

            BlueBerryTaskManager mgr = BlueBerryTaskManager.GetInstance();
            // A 30 ms low-frequency interval. The polling loop below sleeps 1 ms per pass, so most
            // ticks are high and some are low. The finally block sets it back to 100.
            mgr.SetLowFrequencyTimeInterval(30);
            int drawn = 0;
            mgr.StartDrawAllTasksDelegate = () => drawn++;
            try
            {
                seq.Start();
                mgr.AppendTask(seq);
                mgr.StartExecuting();
                // A 10-second deadline makes a stalled sequence fail the assertions instead of
                // hanging.
                DateTime end = DateTime.Now.AddSeconds(10);
                while (!seq.IsFinished && DateTime.Now < end)
                {
                    mgr.Execute();
                    Thread.Sleep(1);
                }

                Assert.True(seq.IsFinished);
                Assert.False(mgr.HasMoreToDraw);
                Assert.Equal(1, drawn);   // the draw delegate is used once
                // Expected log: "plain" at 0, "loop1" to "loop100" at 1–100, and "loop" at 101
                // when the loop stops. lowLoop has no log, and "thread" comes last at 102, which
                // gives 103 entries.
                Assert.Equal("plain", log[0]);
                Assert.Equal("loop1", log[1]);
                Assert.Equal("loop100", log[100]);
                Assert.Equal("loop", log[101]);
                Assert.Equal("thread", log[102]);
                Assert.Equal(103, log.Count);
                Assert.Equal(1, seq.Stopped);
                // the interval makes some ticks low and most of them high
                Assert.Contains(BlueBerryTaskFrequency.low, loop.Ticks);
                Assert.Contains(BlueBerryTaskFrequency.high, loop.Ticks);
                // a low-frequency loop runs its body on low ticks only
                Assert.Contains(BlueBerryTaskFrequency.high, lowLoop.Ticks);
                // With Target 2, lowLoop's body runs on two low ticks and then the loop finishes,
                // so it records no further low ticks.
                Assert.Equal(2, lowLoop.Ticks.FindAll(f => f == BlueBerryTaskFrequency.low).Count);
                Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, thread.WorkerThread);
                Assert.True(thread.MainPolls >= 1);
            }
            finally
            {
                // Undoes the changes to the shared manager so later tests start from the same
                // state.
                mgr.StopExecuting();
                mgr.RemoveTask(seq);
                mgr.SetLowFrequencyTimeInterval(100);
            }
        }

        [Fact]
        public void LoopTask_PausesResumesFinishesNowAndCancels_StoppingOnce()
        {
            CountingLoop loop = new CountingLoop { Target = 5 };
            loop.Start();
            // A low tick runs one body, so Count becomes 1; the following high step while paused
            // runs none.
            loop.ExecuteOneStep(BlueBerryTaskFrequency.low);
            loop.Pause();
            loop.ExecuteOneStep(BlueBerryTaskFrequency.high);
            Assert.Equal(1, loop.Count);
            loop.Resume();
            loop.ExecuteOneStep(BlueBerryTaskFrequency.high);
            Assert.Equal(2, loop.Count);

            loop.Pause();
            // From Count 2, FinishNow runs the remaining three bodies up to Target 5 and leaves
            // the task idle.
            Assert.True(loop.FinishNow());   // FinishNow also ends a paused loop
            Assert.Equal(5, loop.Count);
            Assert.True(loop.IsFinished);
            Assert.False(loop.IsCancelled);
            Assert.Equal(1, loop.Stopped);
            Assert.Equal(BlueBerryTaskStatus.idle, loop.Status);

            // a low-frequency loop: FinishNow and Cancel step it at low frequency and return
            CountingLoop low = new CountingLoop { Target = 3, LowFrequency = true };
            low.Start();
            // A high tick on a low-frequency loop skips the body, so Count stays 0 until
            // FinishNow.
            low.ExecuteOneStep(BlueBerryTaskFrequency.high);
            Assert.Equal(0, low.Count);
            Assert.True(low.FinishNow());
            Assert.Equal(3, low.Count);
            Assert.Equal(1, low.Stopped);

            CountingLoop cancelled = new CountingLoop { Target = 100, LowFrequency = true };
            cancelled.Start();
            cancelled.ExecuteOneStep(BlueBerryTaskFrequency.low);
            // Cancelling after one body marks the loop cancelled, not finished, and stops it once;
            // the later low step runs no body.
            cancelled.Cancel();
            Assert.True(cancelled.IsCancelled);
            Assert.False(cancelled.IsFinished);
            Assert.Equal(1, cancelled.Count);
            Assert.Equal(1, cancelled.Stopped);
            cancelled.ExecuteOneStep(BlueBerryTaskFrequency.low);
            Assert.Equal(1, cancelled.Count);
        }

        [Fact]
        public void ThreadOnceTask_WorksOnAPoolThreadWhileTheMainStepPolls_AndCancels()
        {
            GatedThreadTask task = new GatedThreadTask();
            task.Start();
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!task.IsFinished && DateTime.Now < end)
            {
                // The thread-once task behaves as low-frequency, so only the low step polls
                // MainThreadExecute and opens the gate.
                task.ExecuteOneStep(BlueBerryTaskFrequency.high);   // skipped: a low-frequency task
                task.ExecuteOneStep(BlueBerryTaskFrequency.low);
                Thread.Sleep(1);
            }
            Assert.True(task.IsFinished);
            Assert.True(task.MainPolls >= 1);
            Assert.NotEqual(0, task.WorkerThread);
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, task.WorkerThread);
            Assert.Equal(1, task.Stopped);
            task.Dispose();

            // This worker loops until cancelled. After Cancel returns, the task is expected to be
            // idle and stopped once.
            GatedThreadTask endless = new GatedThreadTask { UntilCancelled = true };
            endless.Start();
            endless.ExecuteOneStep(BlueBerryTaskFrequency.low);
            endless.Cancel();
            Assert.True(endless.IsCancelled);
            Assert.False(endless.IsFinished);
            Assert.Equal(BlueBerryTaskStatus.idle, endless.Status);
            Assert.Equal(1, endless.Stopped);
            endless.Dispose();
        }

        [Fact]
        public void ThreadOnceTask_PausesAndResumesItsWorker_ThenFinishesNow()
        {
            PausableThreadTask task = new PausableThreadTask();
            task.Start();
            DateTime end = DateTime.Now.AddSeconds(10);
            // Waits until the worker has done at least five units, so the pause below hits a
            // running worker.
            while (task.Units < 5 && DateTime.Now < end)
                Thread.Sleep(1);
            task.Pause();
            // Waits until the pause has taken effect. The 50 ms sleep then checks that Units no
            // longer grows.
            task.WaitForPauseToFinish();
            int units = task.Units;
            Thread.Sleep(50);
            Assert.Equal(units, task.Units);   // the worker waits in ThreadWaitForResume
            Assert.False(task.IsFinished);
            task.Resume();
            // After the resume, FinishNow returns once the worker reaches Target 200.
            Assert.True(task.FinishNow());
            Assert.Equal(200, task.Units);
            Assert.True(task.IsFinished);
            task.Dispose();
        }

        [Fact]
        public void Manager_StepsOnlyOnceStarted_ButAForcedFrequencyStepsAtOnce()
        {
            BlueBerryTaskManager mgr = BlueBerryTaskManager.GetInstance();
            CountingLoop loop = new CountingLoop { Target = 3 };
            loop.Start();
            mgr.AppendTask(loop);
            try
            {
                // Without StartExecuting, Execute steps nothing, but Execute with an explicit
                // frequency steps the task at once.
                mgr.Execute();   // not started: nothing runs
                Assert.Equal(0, loop.Count);
                mgr.Execute(BlueBerryTaskFrequency.low);
                Assert.Equal(1, loop.Count);
                Assert.True(mgr.HasMoreToDraw);
                mgr.StartExecuting();
                mgr.Execute();
                Assert.Equal(2, loop.Count);
                // StopExecuting cancels the still-running loop and clears HasMoreToDraw; later
                // Execute calls run no more bodies.
                mgr.StopExecuting();   // cancels what is still running
                Assert.True(loop.IsCancelled);
                Assert.False(mgr.HasMoreToDraw);
                mgr.Execute();
                Assert.Equal(2, loop.Count);
            }
            finally
            {
                mgr.RemoveTask(loop);
            }
        }

        [Fact]
        public void ThreadOnceTask_Dispose_ReleasesTheLocksOfItsLockTable()
        {
            // A fresh resource ID keeps this test's lock apart from locks taken elsewhere on the
            // shared resource manager.
            uint resource = BlueBerryReourceManager.GetInstance().GetNewResourceID();
            GatedThreadTask task = new GatedThreadTask();
            // Opened in advance, so the worker ends without waiting for a main-side poll.
            task.Gate.Set();
            task.Start();
            Assert.True(task.FinishNow());
            // The lock is requested after the task has finished. Dispose is expected to release
            // it, which the lock by another task below proves.
            task.Locks.SetPermanentLockRequest(resource, LockType.WriteLock);
            task.Dispose();

            LoggingTask other = new LoggingTask(new List<string>(), "other");
            Assert.True(BlueBerryReourceManager.GetInstance().LockResource(other, resource, LockType.WriteLock));
            BlueBerryReourceManager.GetInstance().UnLockTaskResources(other);
        }

        [Fact]
        public void RefusedLockRequests_AreTriedAgain_AndARefusalHoldsNoLocks()
        {
            BlueBerryReourceManager rm = BlueBerryReourceManager.GetInstance();
            // held is write-locked by other; free stays unlocked.
            uint held = rm.GetNewResourceID(), free = rm.GetNewResourceID();
            LoggingTask other = new LoggingTask(null, "other"), task = new LoggingTask(null, "task");
            Assert.True(rm.LockResource(other, held, LockType.WriteLock));
            task.Start();
            // A temporary request on a resource another task holds is refused. FinishNow returns
            // false, and a second call shows the request is still tried.
            task.Locks.SetTemporaryLockRequest(held, LockType.WriteLock);
            Assert.False(task.FinishNow());
            Assert.False(task.FinishNow());   // the refused request is still asked for

            task.Locks.Unlock(held);
            task.Locks.SetTemporaryLockRequest(free, LockType.WriteLock);
            task.Locks.SetPermanentLockRequest(held, LockType.WriteLock);
            // The request covers both resources. The permanent lock on held is refused, so the
            // step fails and the temporary lock on free is not kept, as the lock by other proves.
            Assert.False(task.FinishNow());
            Assert.True(rm.LockResource(other, free, LockType.WriteLock));   // the temporary lock was let go
            rm.UnLockTaskResources(other);
            rm.UnLockTaskResources(task);
        }

        /// <summary>
        /// The rows check that two read locks share, and that a write lock after a read lock, or a
        /// read lock after a mutex lock, is refused.
        /// </summary>
        [Theory]
        [InlineData(LockType.ReadLock, LockType.ReadLock, true)]
        [InlineData(LockType.ReadLock, LockType.WriteLock, false)]
        [InlineData(LockType.MutexLock, LockType.ReadLock, false)]
        public void ResourceManager_SharesOnlyReadLocks_AndFreesOnUnlock(LockType first, LockType second, bool shared)
        {
            BlueBerryReourceManager rm = BlueBerryReourceManager.GetInstance();
            uint resource = rm.GetNewResourceID();
            LoggingTask a = new LoggingTask(null, "a"), b = new LoggingTask(null, "b");

            Assert.True(rm.LockResource(a, resource, first));
            // Asking again for a resource the task already holds returns true, even for a write
            // lock.
            Assert.True(rm.LockResource(a, resource, LockType.WriteLock));   // held already: true
            Assert.Equal(shared, rm.LockResource(b, resource, second));
            Assert.Equal(shared, rm.IsLocked(b, resource));

            // Once a releases the resource, b can lock it, and after b lets go, a can take a write
            // lock again.
            rm.UnLockResource(a, resource);
            Assert.False(rm.IsLocked(a, resource));
            Assert.True(rm.LockResource(b, resource, second));
            rm.UnLockTaskResources(b);
            Assert.True(rm.LockResource(a, resource, LockType.WriteLock));
            rm.UnLockTaskResources(a);
        }

        [Theory]
        [InlineData(LockType.WriteLock, "a1 a2 b1 b2")]
        [InlineData(LockType.ReadLock, "a1 b1 a2 b2")]
        public void TasksWithWriteLocksOnOneResource_RunOneAfterTheOther_ReadLocksShare(LockType kind, string order)
        {
            uint resource = BlueBerryReourceManager.GetInstance().GetNewResourceID();
            List<string> log = new List<string>();
            // Both loops use the same resource with the same lock kind. With write locks, a runs
            // both bodies before b starts; with read locks, the bodies interleave.
            CountingLoop a = new CountingLoop { Target = 2, Log = log, Name = "a", WriteResource = resource, LockKind = kind };
            CountingLoop b = new CountingLoop { Target = 2, Log = log, Name = "b", WriteResource = resource, LockKind = kind };
            BlueBerryCompositeTask composite = new BlueBerryCompositeTask();
            composite.AppendTask(a, null);
            composite.AppendTask(b, a);
            composite.Start();
            // FinishNow steps the composite until both loops are done.
            Assert.True(composite.FinishNow());

            Assert.Equal(order, string.Join(" ", log));
            Assert.True(composite.IsFinished);
            composite.Dispose();
        }

        [Fact]
        public void HintSetByOneTask_ReachesTheRegisteredTasksOnce()
        {
            LoggingTask source = new LoggingTask(null, "s"), b = new LoggingTask(null, "b"), c = new LoggingTask(null, "c");
            LoggingTask unregistered = new LoggingTask(null, "u");
            BlueBerryHintManager hints = BlueBerryHintManager.GetInstance();
            // Flushes any hints left by earlier tests before this one sets its own.
            hints.BroadcastHints();
            BlueBerryCompositeTask composite = new BlueBerryCompositeTask();
            // Tasks added with true receive hints; unregistered is added without the flag and gets
            // none.
            composite.AppendTask(source, null, true);
            composite.AppendTask(b, source, true);
            composite.InsertTask(c, null, true);
            composite.AppendTask(unregistered, null);
            object message = new object();
            try
            {
                source.SetHint(42, message);
                Assert.Same(message, hints.FindHint(42).HintMessage);
                // b takes the hint here, so the two broadcasts below deliver it only to c, and b's
                // list still holds one entry.
                Assert.True(hints.ProcessHintTask(b));   // b takes the hint early and not again below
                hints.BroadcastHints();
                hints.BroadcastHints();

                foreach (LoggingTask t in new[] { b, c })
                {
                    BlueBerryHint h = Assert.Single(t.Hints);
                    Assert.Equal(42, h.Hint);
                    Assert.Same(source, h.Task);
                    Assert.Same(message, h.HintMessage);
                }
                Assert.Empty(unregistered.Hints);
                // After the broadcasts, the hint can no longer be found.
                Assert.Null(hints.FindHint(42));   // used hints are removed after the broadcast
            }
            finally
            {
                composite.Dispose();
            }
        }

        [Fact]
        public void Composite_DefersChangesMadeWhileEnumerating_AndFinishesACancelledSequence()
        {
            BlueBerryCompositeTask composite = new BlueBerryCompositeTask();
            LoggingTask a = new LoggingTask(new List<string>(), "a"), b = new LoggingTask(new List<string>(), "b");
            LoggingTask c = new LoggingTask(new List<string>(), "c");
            composite.AppendTask(a, null);
            composite.AppendTask(b, null);
            // Removing b and inserting c while the enumeration runs takes effect only after it
            // ends, leaving a then c.
            foreach (IBlueBerryTask t in composite.GetTasks())
            {
                if (t == a)
                {
                    composite.RemoveTask(b);
                    composite.InsertTask(c, null);
                }
            }
            Assert.Equal(new IBlueBerryTask[] { a, c }, new List<IBlueBerryTask>(composite.GetTasks()).ToArray());
            // an enumeration that ends early leaves no later change queued
            foreach (IBlueBerryTask t in composite.GetTasks())
                break;
            composite.RemoveTask(c);
            Assert.Equal(new IBlueBerryTask[] { a }, new List<IBlueBerryTask>(composite.GetTasks()).ToArray());

            // a sequence cancelled during its loop step reports idle, so FinishNow of its composite ends,
            // and a lock that the step took is let go
            uint resource = BlueBerryReourceManager.GetInstance().GetNewResourceID();
            // int.MaxValue is never reached, so this loop ends only through Cancel.
            CountingLoop endless = new CountingLoop { Target = int.MaxValue };
            ChainSequence seq = new ChainSequence { Steps = new IBlueBerryTask[] { endless } };
            composite.AppendTask(seq, null);
            composite.Start();
            composite.ExecuteOneStep(BlueBerryTaskFrequency.low);
            // The loop task takes a write lock directly; the cancel below must release it so c can
            // lock the resource.
            Assert.True(BlueBerryReourceManager.GetInstance().LockResource(endless, resource, LockType.WriteLock));
            // Cancelling the composite is expected to cancel the running sequence and leave both
            // idle, so FinishNow returns instead of stepping forever.
            composite.Cancel();
            Assert.True(seq.IsCancelled);
            Assert.True(BlueBerryReourceManager.GetInstance().LockResource(c, resource, LockType.WriteLock));
            BlueBerryReourceManager.GetInstance().UnLockTaskResources(c);
            Assert.Equal(BlueBerryTaskStatus.idle, seq.Status);
            Assert.Equal(BlueBerryTaskStatus.idle, composite.Status);
            Assert.True(composite.IsCancelled);
            Assert.True(composite.FinishNow());
            composite.Dispose();
        }

        [Fact]
        public void Sequence_WithStepsThatDisposeTheirTasks_RunsToTheEnd()
        {
            List<string> log = new List<string>();
            LoggingTask first = new LoggingTask(log, "first");
            CountingLoop second = new CountingLoop { Target = 2, Log = log, Name = "second" };
            // DisposeSteps is true, so each step disposes its task; the sequence must still run to
            // its end.
            ChainSequence seq = new ChainSequence { Steps = new IBlueBerryTask[] { first, second }, DisposeSteps = true };
            seq.Start();
            while (!seq.IsFinished)
                seq.ExecuteOneStep(BlueBerryTaskFrequency.low);
            // first logs once when stopped, second logs two bodies and then its own stop entry.
            Assert.Equal("first second1 second2 second", string.Join(" ", log));

            LoggingTask third = new LoggingTask(log, "third");
            ChainSequence now = new ChainSequence { Steps = new IBlueBerryTask[] { third, new LoggingTask(log, "fourth") }, DisposeSteps = true };
            now.Start();
            Assert.True(now.FinishNow());
            Assert.True(now.IsFinished);
            Assert.Equal(1, now.Stopped);
            // Entries 4 and 5 come after the four entries of the first sequence.
            Assert.Equal("third fourth", string.Join(" ", log.GetRange(4, 2)));
        }

        [Fact]
        public void TaskData_KeepsVariablesInFrames_AndCallsTheRemovers()
        {
            // Collects values in the order their remover callbacks run.
            List<object> removed = new List<object>();
            BlueBerryTaskData data = new BlueBerryTaskData();
            // Key 1 is used both as a task variable and as a stack variable in two frames; each
            // level keeps its own value.
            data.SetTaskVariable(1, "task", o => removed.Add(o));
            data.PushFrame();
            data.SetStackVariable(1, "outer", o => removed.Add(o));
            data.PushFrame();
            data.SetStackVariable(1, "inner", o => removed.Add(o));
            Assert.Equal("inner", data.GetStackVariable(1));
            // Popping the inner frame makes "outer" visible again for key 1. The task variable
            // stays unchanged.
            data.PopFrame();
            Assert.Equal("outer", data.GetStackVariable(1));
            Assert.Equal("task", data.GetTaskVariable(1));
            data.Dispose();
            // The removers are expected to have run for the inner value, then the outer one, then
            // the task variable.
            Assert.Equal(new object[] { "inner", "outer", "task" }, removed.ToArray());
        }
    }
}
