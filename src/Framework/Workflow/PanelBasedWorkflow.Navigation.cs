using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Implements behavior of IWorkflow that applies to workflow based on panels.
    /// </summary>
    public abstract partial class PanelBasedWorkflow : IWorkflow
    {
        #region Event Handling Routines
        /// <summary>
        /// Processes PreNextPanel event to control panel switching order.
        /// </summary>
        /// <param name="sender">Specifies source of the event.</param>
        /// <param name="e">Specifies event arguments.</param>
        private void OnPreNextPanel(object sender, TaskEventArgs e)
        {
            if (m_isDisposed)
            {
                return;
            }

            WorkflowPanelTask task = e.Task;
            if (m_SelectedOption != null)
            {
                // The event came from the current task itself, so it only starts its own action. A
                // None action type means nothing is started.
                if (m_SelectedOption == task)
                {
                    if (e.ActionType != Brimeto.TELMELIX.UI.NextPanelActionType.None)
                    {
                        task.StartAction(e.ActionType);
                    }
                }
                else if (IsTaskAfter(task, m_SelectedOption))
                {
                    StartChangeToNextPanel(m_SelectedOption, task, WorkflowPanelTask.TaskPassInType.ByWorkflow, e.ActionType);
                    // StartChangeToNextPanel may change m_SelectedOption. The follow-up actions run only when
                    // m_SelectedOption no longer refers to the task that raised the event.
                    if (m_SelectedOption != task)
                    {
                        ActivateTask(m_SelectedOption, Brimeto.TELMELIX.UI.NextPanelActionType.None);
                        DisplayForm(false, false);
                    }
                }
                else
                {
                    // task cannot follow m_SelectedOption, so m_SelectedOption is closed and task starts directly with the
                    // requested action.
                    UnloadCurrentTask();
                    ActivateTask(task, e.ActionType);
                    DisplayForm(false, false);
                }
                return;
            }

            // Search for the first task that was not visited yet
            int i = 0;
            bool found = false;
            // Only the first unvisited task in tasks is examined; the loop breaks there whether or
            // not task can follow it. If every task is visited, found stays false.
            while (i < tasks.Count)
            {
                if (!tasks[i].Visited)
                {
                    if (IsTaskAfter(task, tasks[i]))
                    {
                        found = true;
                        StartChangeToNextPanel(tasks[i], task, WorkflowPanelTask.TaskPassInType.ByWorkflow, e.ActionType);
                    }
                    break;
                }
                i++;
            }

            // The default action if the next task is not defined.
            if (!found)
            {
                // Fallback when no unvisited task accepts task as its successor, including an
                // empty tasks.
                ActivateTask(task, e.ActionType);
                DisplayForm(false, false);
            }
        }
        /// <summary>
        /// Processes OnStartNextPanel event to switch to the next panel.
        /// </summary>
        /// <param name="sender">Specifies source of the event.</param>
        /// <param name="e">Specifies event arguments.</param>
        private void OnStartNextPanel(object sender, TaskEventArgs e)
        {
            if (m_isDisposed)
            {
                return;
            }

            WorkflowPanelTask task = e.Task;
            // A start request from any task other than m_SelectedOption is ignored.
            if (m_SelectedOption != null && m_SelectedOption == task)
            {
                UnloadCurrentTask();
                DisplayForm(false, false);
            }
        }
        /// <summary>
        /// Confirmation that the specified task should becomes a next one for this workflow.
        /// </summary>
        /// <param name="sender">Specifies source of the event.</param>
        /// <param name="e">Specifies event arguments.</param>
        private void OnAcceptNextTask(object sender, AcceptTaskEventArgs e)
        {
            if (m_isDisposed)
            {
                return;
            }

            WorkflowPanelTask sourceTask = e.Task;
            CreateNextTaskForWorkflow(sourceTask, e.NextTask, WorkflowPanelTask.TaskPassInType.ByWorkflow);
        }
        /// <summary>
        /// Processes task drop event for this workflow.
        /// </summary>
        /// <param name="sender">Specifies source of the event.</param>
        /// <param name="e">Specifies event arguments.</param>
        private void OnDropTask(object sender, TaskEventArgs e)
        {
            if (m_isDisposed)
            {
                return;
            }

            WorkflowPanelTask task = e.Task;
            if (m_SelectedOption != null)
            {
                if (m_SelectedOption != task)
                {
                    if (IsTaskAfter(task, m_SelectedOption))
                    {
                        // The return skips Activate and DisplayForm on this path.
                        CreateNextTaskForWorkflow(m_SelectedOption, task, WorkflowPanelTask.TaskPassInType.ByWorkflow);
                        return;
                    }
                    UnloadCurrentTask();
                    ActivateTask(task, Brimeto.TELMELIX.UI.NextPanelActionType.None);
                }
                // Reached both when task is already m_SelectedOption and after switching to it, so the dropped
                // task always ends up activated.
                task.ChangePanelType();
                DisplayForm(false, false);
                return;
            }

            int i = 0;
            // Unlike OnPreNextPanel, nothing happens when every task in tasks is visited or tasks is
            // empty.
            while (i < tasks.Count)
            {
                if (!tasks[i].Visited)
                {
                    if (IsTaskAfter(task, tasks[i]))
                    {
                        CreateNextTaskForWorkflow(tasks[i], task, WorkflowPanelTask.TaskPassInType.ByWorkflow);
                    }
                    else
                    {
                        ActivateTask(task, Brimeto.TELMELIX.UI.NextPanelActionType.None);
                        task.ChangePanelType();
                        DisplayForm(false, false);
                    }
                    return;
                }
                ++i;
            }
        }
        /// <summary>
        /// Processes finish event to switch the workflow to its last task.
        /// </summary>
        /// <param name="sender">Specifies source of the event.</param>
        /// <param name="e">Specifies event arguments.</param>
        private void OnFinish(object sender, EventArgs e)
        {
            if (m_isDisposed)
            {
                return;
            }

            // With no tasks there is no last task to finish to, so finishing does nothing.
            if (tasks.Count <= 0)
            {
                return;
            }

            WorkflowPanelTask lastTask = tasks[tasks.Count - 1];
            if (m_SelectedOption != null)
            {
                if (m_SelectedOption.IsOpenable && m_SelectedOption.IsOpened)
                {
                    // Finishing from the last task goes on to primaryStageSchedular only when a link from the last
                    // task to primaryStageSchedular exists. Any other open task is finished in place.
                    if (m_SelectedOption == lastTask && IsLastTaskPredecessor(lastTask))
                        CreateNextTaskForWorkflow(m_SelectedOption, primaryStageSchedular, WorkflowPanelTask.TaskPassInType.BeforeWorkflow);
                    else
                        FinishTask(m_SelectedOption);
                }
                else if (IsLastTaskPredecessor(lastTask))
                {
                    CreateNextTaskForWorkflow(m_SelectedOption, primaryStageSchedular, WorkflowPanelTask.TaskPassInType.BeforeWorkflow);
                }
                else
                {
                    CreateNextTaskForWorkflow(m_SelectedOption, lastTask, WorkflowPanelTask.TaskPassInType.BeforeWorkflow);
                }
                return;
            }

            int i = 0;
            bool found = false;
            while (i < tasks.Count)
            {
                if (!tasks[i].Visited)
                {
                    if (IsTaskAfter(lastTask, tasks[i]))
                    {
                        found = true;
                        CreateNextTaskForWorkflow(tasks[i], lastTask, WorkflowPanelTask.TaskPassInType.BeforeWorkflow);
                    }
                    break;
                }
                i++;
            }

            if (found)
            {
                return;
            }

            // A last task that cannot be opened, or is already open, passes on to primaryStageSchedular. Otherwise
            // it is activated and waits for the user.
            if (!lastTask.IsOpenable || lastTask.IsOpened)
            {
                CreateNextTaskForWorkflow(lastTask, primaryStageSchedular, WorkflowPanelTask.TaskPassInType.BeforeWorkflow);
            }
            else
            {
                lastTask.ChangePanelType();
                DisplayForm(false, false);
            }
        }
        /// <summary>
        /// Processes cancel event to step back in the workflow or to cancel it.
        /// </summary>
        /// <param name="sender">Specifies source of the event.</param>
        /// <param name="e">Specifies event arguments.</param>
        private void OnCancel(object sender, EventArgs e)
        {
            if (m_isDisposed)
            {
                return;
            }

            bool cancelWorkflow = false;
            // When isNextPreviousScheduled is false and m_SelectedOption's panel is open, cancel closes the workflow instead of
            // stepping back.
            if (!isNextPreviousScheduled && m_SelectedOption != null && m_SelectedOption.IsOpenable && m_SelectedOption.IsOpened)
                cancelWorkflow = true;
            if (m_SelectedOption != null && m_SelectedOption.ShouldCancelWorkflow())
                cancelWorkflow = true;
            // Any non-null TapObject forces a full cancel, even if a step-back target is found
            // below.
            if (GlobalData.TapObject != null)
                cancelWorkflow = true;

            int targetIndex = -1;
            if (IsWorkflowTask(m_SelectedOption))
            {
                for (int i = 0; i < tasks.Count; i++)
                {
                    if (tasks[i] == m_SelectedOption)
                    {
                        for (int j = i - 1; j >= 0; j--)
                        {
                            List<WorkflowBoxItem> path;
                            // Walks backwards from the task just before m_SelectedOption and stops at the first
                            // earlier task that has a path to its immediate successor. That gives
                            // the nearest step back that the links still connect.
                            if (FindPath(tasks[j], tasks[j + 1], tasks, out path))
                            {
                                targetIndex = j;
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            else if (ShouldAllTasksOpenable)
            {
                // In the three-task case that contains primaryStageSchedular, cancel goes straight to index 0, which
                // then cancels the workflow. Otherwise the target is the second-to-last task. When
                // tasks holds fewer than two tasks this gives -1 or lower, and -1 means no step
                // back.
                if (tasks.Count == 3 && tasks.Contains(primaryStageSchedular))
                    targetIndex = 0;
                else
                    targetIndex = tasks.Count - 2;
            }

            // Stepping back to the first task counts as cancelling the whole workflow, so a cancel
            // there goes through OnWorkflowCancel instead of reopening task 0.
            if (targetIndex == 0)
                cancelWorkflow = true;

            if (cancelWorkflow)
            {
                // CancelWorkflowTask runs only if OnWorkflowCancel returns true. Either way the
                // handler returns here, so no step-back or control cleanup follows.
                if (OnWorkflowCancel())
                {
                    CancelWorkflowTask();
                }
                return;
            }

            if (targetIndex != -1)
            {
                UnloadCurrentTask();
                ActivateTask(tasks[targetIndex], Brimeto.TELMELIX.UI.NextPanelActionType.None);
                // Reset runs from the end of the list back towards the target, so every task after
                // the target is reset and the target itself is left as it is. For example, with
                // five tasks and a target of 1, tasks 4, 3 and 2 are reset in that order.
                for (int i = tasks.Count - 1; i > targetIndex; i--)
                {
                    ResetTask(tasks[i]);
                }
            }
            else if (m_SelectedOption != null && m_SelectedOption.IsOpenable)
            {
                m_SelectedOption.CloseTaskPanel();
            }

            // Runs after both the step-back path and the close-control path, but not after a
            // workflow cancel.
            FlushDisplayForm(false, false, true);
        }
        #endregion

        /// <summary>
        /// Indicates whether the first task of this workflow leads to the specified task.
        /// </summary>
        /// <param name="task">The task to check.</param>
        /// <returns><c>true</c> if a next task is defined from the first task to the specified one; otherwise, <c>false</c>.</returns>
        private bool IsFirstTaskSuccessor(WorkflowPanelTask task)
        {
            // Linear scan of presentations for a link from statusSchedular to task. The result is false when presentations is
            // empty.
            for (int i = 0; i < presentations.Count; i++)
            {
                if (presentations[i].Task == statusSchedular && presentations[i].NextTask == task)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Indicates whether the specified task leads to the last task of this workflow.
        /// </summary>
        /// <param name="task">The task to check.</param>
        /// <returns><c>true</c> if a next task is defined from the specified task to the last one; otherwise, <c>false</c>.</returns>
        private bool IsLastTaskPredecessor(WorkflowPanelTask task)
        {
            // Linear scan of presentations for a link from task to primaryStageSchedular. The result is false when presentations is
            // empty.
            for (int i = 0; i < presentations.Count; i++)
            {
                if (presentations[i].NextTask == primaryStageSchedular && presentations[i].Task == task)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Leaves the task <paramref name="fromTask"/> for <paramref name="toTask"/>: the data of
        /// fromTask is validated, its post command and OnAction run, and its TaskFinished event then
        /// makes toTask the current task.
        /// </summary>
        private void StartChangeToNextPanel(WorkflowPanelTask fromTask, WorkflowPanelTask toTask, WorkflowPanelTask.TaskPassInType passIn, NextPanelActionType action)
        {
            fromTask.OnDone(toTask, WorkflowPanelTask.Results.Forward, action);
        }

        private void CreateNextTaskForWorkflow(WorkflowPanelTask sourceTask, WorkflowPanelTask nextTask, WorkflowPanelTask.TaskPassInType passIn)
        {
            StartChangeToNextPanel(sourceTask, nextTask, passIn, NextPanelActionType.None);
        }

        /// <summary>
        /// Finishes the task and goes on to the first task its links lead to.
        /// </summary>
        private void FinishTask(WorkflowPanelTask task)
        {
            CreateNextTaskForWorkflow(task, FindFirstChildTask(task), WorkflowPanelTask.TaskPassInType.ByWorkflow);
        }

        /// <summary>
        /// Looks for a chain of links whose conditions hold, from one task to another, going only
        /// through the given tasks.
        /// </summary>
        /// <returns><c>true</c> and the links of the chain if one exists.</returns>
        private bool FindPath(WorkflowPanelTask fromTask, WorkflowPanelTask toTask, List<WorkflowPanelTask> taskList, out List<WorkflowBoxItem> path)
        {
            path = new List<WorkflowBoxItem>();
            return FindPath(fromTask, toTask, taskList, path);
        }

        private bool FindPath(WorkflowPanelTask fromTask, WorkflowPanelTask toTask, List<WorkflowPanelTask> taskList, List<WorkflowBoxItem> path)
        {
            foreach (WorkflowBoxItem link in presentations)
            {
                if (link.Task != fromTask || (link.Condition != null && !link.Condition()))
                    continue;
                if (path.Exists(item => item.Task == link.NextTask))
                    continue;
                path.Add(link);
                if (link.NextTask == toTask)
                    return true;
                if (taskList.Contains(link.NextTask) && FindPath(link.NextTask, toTask, taskList, path))
                    return true;
                path.RemoveAt(path.Count - 1);
            }
            return false;
        }

        /// <summary>
        /// A task shown by this workflow, other than the entry and the final task.
        /// </summary>
        private bool IsWorkflowTask(WorkflowPanelTask task)
        {
            return task != null && tasks.Contains(task) && !IsQuickFormStateTask(task);
        }

        /// <summary>
        /// Brings a task left behind back to its state before it was visited.
        /// </summary>
        private void ResetTask(WorkflowPanelTask task)
        {
            task.Visited = false;
            if (task.PanelIsCreated)
                task.RecreateTaskPanel();
        }
    }
}
