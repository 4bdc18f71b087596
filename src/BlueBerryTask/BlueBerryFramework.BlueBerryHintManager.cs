/*
 * Keeps a process-wide queue of hints, each an integer code with an optional source task and a
 * payload, and lets each registered task take them at its own pace. A task's knowledge value is
 * the index of the last queued hint it was given, and ProcessHintTask hands it everything after
 * that index. BroadcastHints calls OnHints on each task, then applies the registrations and
 * unregistrations deferred during that pass, and finally drops the hints every task has seen.
 * Hints set while Hints is being enumerated wait in AddedHints, and task changes during that pass
 * wait in RegisterTasks and UnregisterTasks, so the list being enumerated is not changed.
 */
using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.BlueBerryTask;

namespace Brimeto.TELMELIX.BlueBerryTask
{
    public class BlueBerryHintManager
    {
        /// <summary>
        /// Positions in this queue are what the knowledge values index, so removing from its front
        /// means shifting those values.
        /// </summary>
        protected List<BlueBerryHint> Hints = new List<BlueBerryHint>();

        /// <summary>
        /// Value is the index in Hints of the last hint delivered to that task; -1 means none yet.
        /// </summary>
        protected Dictionary<IBlueBerryTask, BlueBerryHintKnowledgeWrapper> TaskKnowledges = new Dictionary<IBlueBerryTask, BlueBerryHintKnowledgeWrapper>();

        /// <summary>
        /// Registration order, which is the order OnHints and instant hints reach the tasks.
        /// </summary>
        protected List<IBlueBerryTask> Tasks = new List<IBlueBerryTask>();

        protected static BlueBerryHintManager _globalManager;

        /// <summary>
        /// Nesting depth of ProcessHintTask; while it is above zero, new hints are buffered in
        /// AddedHints.
        /// </summary>
        protected int CounterOnEnumerateHints;

        protected List<BlueBerryHint> AddedHints = new List<BlueBerryHint>();

        /// <summary>
        /// Set to 1 during the OnHints loop of BroadcastHints so RegisterTask and UnregisterTask
        /// queue their work instead of changing Tasks.
        /// </summary>
        protected int CounterOnEnumerateTasks;

        protected List<IBlueBerryTask> RegisterTasks = new List<IBlueBerryTask>();

        protected List<IBlueBerryTask> UnregisterTasks = new List<IBlueBerryTask>();

        public static BlueBerryHintManager GetInstance()
        {
            if (_globalManager == null)
            {
                _globalManager = new BlueBerryHintManager();
            }
            return _globalManager;
        }

        /// <summary>
        /// The hint goes straight to each task's OnHint and never enters the queue, so
        /// ProcessHintTask and RemoveUsedHints never see it.
        /// </summary>
        public void SetInstantHint(int hint, object hintObject)
        {
            BlueBerryHint blueBerryHint = new BlueBerryHint();
            blueBerryHint.Hint = hint;
            blueBerryHint.Task = null;
            blueBerryHint.HintMessage = hintObject;
            foreach (IBlueBerryTask current in this.Tasks)
            {
                current.OnHint(blueBerryHint);
            }
        }

        public void SetHint(int hint, IBlueBerryTask sourceTask, object hintObject)
        {
            // Inside ProcessHintTask the queue is being enumerated, so the new hint waits until
            // the outermost call finishes.
            if (this.CounterOnEnumerateHints > 0)
            {
                this.AddedHints.Add(new BlueBerryHint
                {
                    Hint = hint,
                    Task = sourceTask,
                    HintMessage = hintObject
                });
                return;
            }
            this.Hints.Add(new BlueBerryHint
            {
                Hint = hint,
                Task = sourceTask,
                HintMessage = hintObject
            });
        }

        public void BroadcastHints()
        {
            this.CounterOnEnumerateTasks = 1;
            using (List<IBlueBerryTask>.Enumerator enumerator = this.Tasks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    enumerator.Current.OnHints();
                }
            }
            this.CounterOnEnumerateTasks = 0;
            // Registrations run before unregistrations, so a task both registered and unregistered
            // in one pass ends up unregistered.
            using (List<IBlueBerryTask>.Enumerator enumerator = this.RegisterTasks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    IBlueBerryTask registerTask = enumerator.Current;
                    RegisterTask(registerTask);
                }
            }
            this.RegisterTasks.Clear();
            using (List<IBlueBerryTask>.Enumerator enumerator = this.UnregisterTasks.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    IBlueBerryTask unregisterTask = enumerator.Current;
                    this.UnregisterTask(unregisterTask);
                }
            }
            this.UnregisterTasks.Clear();
            // Trimming comes last, so hints delivered from OnHints during this pass already count
            // as seen.
            this.RemoveUsedHints();
        }

        /// <summary>
        /// Appending at the end keeps the buffered hints in order and leaves existing indices
        /// valid.
        /// </summary>
        protected void SummarizeHints()
        {
            this.Hints.AddRange(this.AddedHints);
            this.AddedHints.Clear();
        }

        public BlueBerryHint FindHint(int hint)
        {
            return this.Hints.Find((BlueBerryHint a) => a.Hint == hint);
        }

        /// <summary>
        /// Returns false for an unregistered task. Example: a value of 1 with four queued hints
        /// delivers indices 2 and 3 and leaves the value at 3.
        /// </summary>
        public bool ProcessHintTask(IBlueBerryTask task)
        {
            if (this.Tasks.Contains(task))
            {
                this.CounterOnEnumerateHints++;
                int index = -1;
                using (List<BlueBerryHint>.Enumerator enumerator = this.Hints.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        BlueBerryHint current = enumerator.Current;
                        index++;
                        if (index > this.TaskKnowledges[task].Value)
                        {
                            // The index is recorded before OnHint, so a nested call for the same
                            // task from inside OnHint does not deliver this hint again.
                            this.TaskKnowledges[task].Value = index;
                            task.OnHint(current);
                        }
                    }
                }
                this.CounterOnEnumerateHints--;
                // Only the outermost call merges, because outer calls still have Hints under
                // enumeration.
                if (this.CounterOnEnumerateHints == 0)
                {
                    this.SummarizeHints();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Example: with five hints and task values 4 and 2, num is 2, so three hints are removed
        /// and the values become 1 and -1.
        /// </summary>
        public void RemoveUsedHints()
        {
            // Starting from the last index means that, with no tasks registered, every hint is
            // removed.
            int num = this.Hints.Count - 1;
            using (Dictionary<IBlueBerryTask, BlueBerryHintKnowledgeWrapper>.Enumerator enumerator = this.TaskKnowledges.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current.Value.Value < num)
                    {
                        num = enumerator.Current.Value.Value;
                    }
                }
            }
            // num is -1 when the queue is empty or some task has seen nothing, and then nothing is
            // removed.
            if (num >= 0)
            {
                this.Hints.RemoveRange(0, num + 1);
                using (Dictionary<IBlueBerryTask, BlueBerryHintKnowledgeWrapper>.Enumerator enumerator = this.TaskKnowledges.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        enumerator.Current.Value.Value -= num + 1;
                    }
                }
            }
        }

        /// <summary>
        /// A new task starts at the current last index, so it only receives hints set after it
        /// registers; a task that is already registered is left unchanged.
        /// </summary>
        public void RegisterTask(IBlueBerryTask task)
        {
            if (this.CounterOnEnumerateTasks > 0)
            {
                this.RegisterTasks.Add(task);
            }
            else
            {
                if (!this.TaskKnowledges.TryGetValue(task, out _))
                {
                    this.TaskKnowledges[task] = new BlueBerryHintKnowledgeWrapper
                    {
                        Value = this.Hints.Count - 1
                    };
                    this.Tasks.Add(task);
                }
            }
        }

        /// <summary>
        /// Dropping the task's knowledge entry stops it from holding back RemoveUsedHints.
        /// </summary>
        public void UnregisterTask(IBlueBerryTask task)
        {
            if (this.CounterOnEnumerateTasks > 0)
            {
                this.UnregisterTasks.Add(task);
            }
            else
            {
                this.TaskKnowledges.Remove(task);
                this.Tasks.Remove(task);
            }
        }
    }
}
