/*
 * Keeps an ordered list of child tasks and runs them as one task: status, start, stepping, pause,
 * resume, cancel and dispose are all passed on to the children. Children are held only through
 * weak references, so a child that is garbage-collected is skipped and later pruned. Adds, inserts
 * and removals made while GetTasks is being enumerated are not applied at once. They are queued in
 * AddedTasks and RemovedTasks, and SummarizeTasks applies them when the outermost enumeration
 * ends. Removing a child also unlocks its resources in BlueBerryReourceManager, unregisters it
 * from BlueBerryHintManager and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.TELMELIX.BlueBerryTask
{
    public class BlueBerryCompositeTask : IDisposable, IBlueBerryTask
    {
        /// <summary>
        /// Tasks owned by this composite task
        /// </summary>
        protected List<WeakReference> Tasks = new List<WeakReference>();

        /// <summary>
        /// Tasks that were added while GetTasks was enumerating
        /// </summary>
        protected List<IBlueBerryTask> AddedTasks = new List<IBlueBerryTask>();

        /// <summary>
        /// Tasks that were removed while GetTasks was enumerating
        /// </summary>
        protected List<IBlueBerryTask> RemovedTasks = new List<IBlueBerryTask>();

        /// <summary>
        /// Is this Task already disposed?
        /// </summary>
        protected bool _isDisposed;

        /// <summary>
        /// Number of iterations
        /// When no iteration is working, CounterOnEnumerateTasks should be 0
        /// Call SummarizeTasks to clean up
        /// </summary>
        protected int CounterOnEnumerateTasks;

        #region Destructor (if required) ---------------------------------------------

        /// <summary>
        /// Passes false so that, on the finalizer thread, children are not unlocked, unregistered
        /// or disposed; only the list is cleared and this task itself is unregistered.
        /// </summary>
        ~BlueBerryCompositeTask()
                {
            Dispose(false);
        }

        #endregion

        #region Task managing

        /// <summary>
        /// Add, insert and remove calls made while this runs are queued and applied by
        /// SummarizeTasks. The counter allows nested enumerations: changes are applied only when
        /// the outermost one has ended, early or not.
        /// </summary>
        public IEnumerable<IBlueBerryTask> GetTasks()
        {
            // The iterator is lazy, so this line only runs once the first element is requested;
            // merely calling GetTasks changes nothing.
            CounterOnEnumerateTasks++;

            // A foreach disposes the enumerator even after break or an exception, so the finally
            // block runs and the counter is restored whenever an enumeration stops early.
            try
            {
                foreach (var task in Tasks.Select(a => a.Target as IBlueBerryTask).Where(a => a != null))
                {
                    yield return task;
                }
            }
            finally
            {
                CounterOnEnumerateTasks--;

                // A nested enumeration only lowers the counter; queued changes are applied when
                // the outermost one finishes, so no enumeration sees the list change under it.
                if (CounterOnEnumerateTasks == 0)
                {
                    SummarizeTasks();
                }
            }
        }

        /// <summary>
        /// Places task right after afterTask, or at the end when afterTask is null or not in the
        /// list. Example: with [A,B,C] and afterTask B, counter stops at 1, which is less than 2,
        /// so the task is inserted at index 2, giving [A,B,new,C]; with afterTask C, counter is 2,
        /// so it is added at the end.
        /// </summary>
        public void AppendTask(IBlueBerryTask task, IBlueBerryTask afterTask)
        {
            if (CounterOnEnumerateTasks <= 0)
            {
                if (afterTask != null)
                {
                    int counter = 0;
                    bool found = false;
                    foreach (var item in Tasks)
                    {
                        // Compares by reference, so a task that compares equal but is a different
                        // object is not matched.
                        found = item.Target == afterTask;
                        if (found)
                        {
                            break;
                        }
                        counter++;
                    }
                    if (found)
                    {
                        // When afterTask is the last entry, Insert at counter + 1 would equal
                        // Count; Add gives the same result.
                        if (counter >= (Tasks.Count() - 1))
                            Tasks.Add(new WeakReference(task));
                        else
                            Tasks.Insert(counter + 1, new WeakReference(task));
                    }
                    else
                        Tasks.Add(new WeakReference(task));
                }
                else
                    Tasks.Add(new WeakReference(task));
            }
            else
            {
                // Queued during enumeration; afterTask is ignored here.
                AddedTasks.Add(task);
            }
        }

        /// <summary>
        /// Same placement as the two-argument overload; when registerHints is set, the task is also
        /// registered with the hint manager.
        /// </summary>
        public void AppendTask(IBlueBerryTask task, IBlueBerryTask afterTask, bool registerHints)
        {
            if (CounterOnEnumerateTasks <= 0)
            {
                if (afterTask != null)
                {
                    int counter = 0;
                    bool found = false;
                    foreach (var item in Tasks)
                    {
                        found = item.Target == afterTask;
                        if (found)
                        {
                            break;
                        }
                        counter++;
                    }
                    if (found)
                    {
                        if (counter >= (Tasks.Count() - 1))
                            Tasks.Add(new WeakReference(task));
                        else
                            Tasks.Insert(counter + 1, new WeakReference(task));

                        if (registerHints)
                        {
                            BlueBerryHintManager.GetInstance().RegisterTask(task);
                        }
                        return;
                    }
                }
                Tasks.Add(new WeakReference(task));

                if (registerHints)
                {
                    BlueBerryHintManager.GetInstance().RegisterTask(task);
                }
            }
            else
            {
                // Registration happens right away, even though the task joins the list only when
                // SummarizeTasks runs.
                AddedTasks.Add(task);

                if (registerHints)
                {
                    BlueBerryHintManager.GetInstance().RegisterTask(task);
                }
            }
        }

        /// <summary>
        /// Places task just before beforeTask, or at the front when beforeTask is null or not
        /// found. Example: with [A,B,C] and beforeTask C, counter is 2, giving [A,B,new,C].
        /// </summary>
        public void InsertTask(IBlueBerryTask task, IBlueBerryTask beforeTask)
        {
            if (CounterOnEnumerateTasks <= 0)
            {
                if (beforeTask != null)
                {
                    int counter = 0;
                    bool found = false;
                    foreach (var item in Tasks)
                    {
                        found = item.Target == beforeTask;
                        if (found)
                        {
                            break;
                        }
                        counter++;
                    }
                    if (found)
                    {
                        Tasks.Insert(counter, new WeakReference(task));
                        return;
                    }
                }
                Tasks.Insert(0, new WeakReference(task));
            }
            else
            {
                // Unlike the direct path, a queued insert ends up at the end of the list, not the
                // front.
                AddedTasks.Add(task);
            }
        }

        /// <summary>
        /// Same placement as the two-argument overload, with optional hint registration that
        /// happens even while the insert is queued.
        /// </summary>
        public void InsertTask(IBlueBerryTask task, IBlueBerryTask beforeTask, bool registerHints)
        {
            if (CounterOnEnumerateTasks <= 0)
            {
                if (beforeTask != null)
                {
                    int counter = 0;
                    bool found = false;
                    foreach (var item in Tasks)
                    {
                        found = item.Target == beforeTask;
                        if (found)
                        {
                            break;
                        }
                        counter++;
                    }
                    if (found)
                    {
                        Tasks.Insert(counter, new WeakReference(task));

                        if (registerHints)
                        {
                            BlueBerryHintManager.GetInstance().RegisterTask(task);
                        }
                        return;
                    }
                }
                Tasks.Insert(0, new WeakReference(task));

                if (registerHints)
                {
                    BlueBerryHintManager.GetInstance().RegisterTask(task);
                }
            }
            else
            {
                AddedTasks.Add(task);

                if (registerHints)
                {
                    BlueBerryHintManager.GetInstance().RegisterTask(task);
                }
            }
        }

        /// <summary>
        /// The task is unlocked, unregistered and disposed whether or not it was found in the list,
        /// so it must not be null.
        /// </summary>
        public void RemoveTask(IBlueBerryTask task)
        {
            if (CounterOnEnumerateTasks <= 0)
            {
                WeakReference taskRef = Tasks.Find(a => a.Target == task);
                if (taskRef != null)
                {
                    Tasks.Remove(taskRef);
                }
                // Also drops entries whose tasks have been collected, so the list shrinks even
                // when task itself was not present.
                Tasks.RemoveAll(a => a.Target == null);
                BlueBerryReourceManager.GetInstance().UnLockTaskResources(task);
                BlueBerryHintManager.GetInstance().UnregisterTask(task);
                task.Dispose();
            }
            else
            {
                // A deferred removal leaves the task visible to the enumeration that is still
                // running; it is disposed only after that enumeration ends.
                RemovedTasks.Add(task);
            }
        }

        /// <summary>
        /// Runs when the counter returns to zero. Additions are applied before removals, so a task
        /// that was both added and removed during one enumeration ends up removed and disposed.
        /// </summary>
        protected void SummarizeTasks()
        {
            Tasks.AddRange(AddedTasks.Select(a => new WeakReference(a)));
            AddedTasks.Clear();

            foreach (var task in RemovedTasks)
            {
                // Find returns only the first matching entry, so if a task appears twice, one
                // entry remains after this pass.
                WeakReference taskRef = Tasks.Find(a => a.Target == task);
                if (taskRef != null)
                {
                    Tasks.Remove(taskRef);
                    
                }
                BlueBerryReourceManager.GetInstance().UnLockTaskResources(task);
                BlueBerryHintManager.GetInstance().UnregisterTask(task);
                task.Dispose();
            }
            RemovedTasks.Clear();

            // Pruning runs last, so entries collected during the enumeration are dropped as well.
            Tasks.RemoveAll(a => a.Target == null);
        }

        #endregion
        #region Task states ----------------------------------------------------

        /// <summary>
        /// Reports running as soon as one live child is running, and idle otherwise, including when
        /// there are no children. It reads Tasks directly, so it does not trigger SummarizeTasks.
        /// </summary>
        public virtual BlueBerryTaskStatus Status
        {
            get
            {
                BlueBerryTaskStatus result = BlueBerryTaskStatus.idle;

                IBlueBerryTask task;

                for (int i = 0; i < Tasks.Count; i++)
                {
                    task = Tasks[i].Target as IBlueBerryTask;
                    if ((task != null) &&
                        (task.Status == BlueBerryTaskStatus.running))
                    {
                        result = BlueBerryTaskStatus.running;
                        break;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// All live children must be finished; an empty or fully collected list counts as finished.
        /// </summary>
        public virtual bool IsFinished
        {
            get
            {
                bool result = true;

                foreach (var item in Tasks.Select(a => a.Target as IBlueBerryTask).Where(a => a != null))
                {
                    if (!item.IsFinished)
                    {
                        result = false;
                        break;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// One cancelled live child is enough; with no live children the result is false.
        /// </summary>
        public virtual bool IsCancelled
        {
            get
            {
                bool result = false;

                foreach (var item in Tasks.Select(a => a.Target as IBlueBerryTask).Where(a => a != null))
                {
                    if (item.IsCancelled)
                    {
                        result = true;
                        break;
                    }
                }

                return result;
            }
        }

        #endregion
        #region Virtual functions (common) --------------------------------------

        public virtual void OnStarting()
        {
        }

        /// <summary>
        /// Enumerates Tasks without raising the counter, so a child's Start must not add or remove
        /// children; a direct change would modify the list during the loop, and List&lt;T&gt;
        /// enumeration then throws.
        /// </summary>
        public virtual void Start()
        {
            OnStarting();

            foreach (var task in Tasks.Select(a => a.Target as IBlueBerryTask).Where(a => a != null))
            {
                task.Start();
            }
        }

        /// <summary>
        /// Steps every non-idle child at low frequency until Status is idle, and always returns
        /// true. The loop only ends once every child reports a status other than running.
        /// </summary>
        public virtual bool FinishNow()
        {
            while (Status != BlueBerryTaskStatus.idle)
            {
                // Uses GetTasks so that children a step adds or removes are applied between
                // passes.
                foreach (var task in GetTasks())
                {
                    if (task.Status != BlueBerryTaskStatus.idle)
                    {
                        task.ExecuteOneStep(BlueBerryTaskFrequency.low);
                    }

                }
            }

            return true;
        }

        public virtual void Reset()
        {
            foreach (var task in GetTasks())
            {
                task.Reset();
            }
        }

        public virtual void Pause()
        {
            foreach (var task in GetTasks())
            {
                task.Pause();
            }
        }

        public virtual void WaitForPauseToFinish()
        {
            foreach (var task in GetTasks())
            {
                task.WaitForPauseToFinish();
            }
        }

        public virtual void Resume()
        {
            foreach (var task in GetTasks())
            {
                task.Resume();
            }
        }

        /// <summary>
        /// Runs in two passes: first every child that supports it gets StartCancelRequest, and the
        /// others are cancelled directly; then each requesting child is awaited. All requests are
        /// issued before any wait begins.
        /// </summary>
        public virtual void Cancel()
        {
            List<IBlueBerryTaskWithCancelRequest> cancelTasksList = new List<IBlueBerryTaskWithCancelRequest>();

            foreach (var task in GetTasks())
            {
                IBlueBerryTaskWithCancelRequest t = task as IBlueBerryTaskWithCancelRequest;
                if (t != null)
                {
                    cancelTasksList.Add(t);
                    t.StartCancelRequest();
                }
                else
                {
                    task.Cancel();
                }
            }
            foreach (var task in cancelTasksList)
            {
                task.WaitForCancelToFinish();
            }
        }

        /// <summary>
        /// Returns early when no child is running and nothing is queued for addition.
        /// </summary>
        public virtual void ExecuteOneStep(BlueBerryTaskFrequency frequency)
        {
            bool _anythingToDo = (Status != BlueBerryTaskStatus.idle);
            _anythingToDo = _anythingToDo || (AddedTasks.Count() != 0);
            if (!_anythingToDo)
            {
                return;
            }

            foreach (var task in GetTasks())
            {
                task.ExecuteOneStep(frequency);
            }
        }

        public virtual void OnHint(BlueBerryHint hint)
        {
        }

        /// <summary>
        /// Hint processing is handled by the hint manager, which receives this composite.
        /// </summary>
        public virtual void OnHints()
        {
            BlueBerryHintManager.GetInstance().ProcessHintTask(this);
        }

        /// <summary>
        /// The _isDisposed guard makes repeated calls do nothing. Children are released only when
        /// isDisposing is true, which means the call came from Dispose and not from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (_isDisposed)
            {
                return;
            }

            if (isDisposing)
            {
                foreach (var task in Tasks.Select(a => a.Target as IBlueBerryTask).Where(a => a != null))
                {
                    BlueBerryReourceManager.GetInstance().UnLockTaskResources(task);
                    BlueBerryHintManager.GetInstance().UnregisterTask(task);
                    task.Dispose();
                }
            }
            Tasks.Clear();
            BlueBerryReourceManager.GetInstance().UnLockTaskResources(this);
            BlueBerryHintManager.GetInstance().UnregisterTask(this);
            _isDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed because the cleanup it would run has already been done.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
