using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Brimeto.TELMELIX.Common;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.UI;
using Brimeto.TELMELIX.Framework.UI.Controller;
using Brimeto.TELMELIX.Framework.UI.Controller.CollectQM;
using Brimeto.TELMELIX.Framework.UI.Controller.Grid;
using Brimeto.TELMELIX.Framework.Validation;
using Brimeto.TELMELIX.UI;
using Brimeto.TELMELIX.UI.Base;
using Brimeto.TELMELIX.UI.Common;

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
            if (bod != null)
            {
                // The event came from the current task itself, so it only starts its own action. A
                // None action type means nothing is started.
                if (bod == task)
                {
                    if (e.ActionType != Brimeto.TELMELIX.UI.NextPanelActionType.None)
                    {
                        task.StartAction(e.ActionType);
                    }
                }
                else if (CheckNextTask(task, bod))
                {
                    StartChangeToNextPanel(bod, task, WorkflowPanelTask.TaskPassInType.ByWorkflow, e.ActionType);
                    // StartChangeToNextPanel may change bod. The follow-up actions run only when
                    // bod no longer refers to the task that raised the event.
                    if (bod != task)
                    {
                        StartTaskAction(bod, Brimeto.TELMELIX.UI.NextPanelActionType.None);
                        UpdateWorkflowState(false, false);
                    }
                }
                else
                {
                    // task cannot follow bod, so bod is closed and task starts directly with the
                    // requested action.
                    CloseCurrentTask();
                    StartTaskAction(task, e.ActionType);
                    UpdateWorkflowState(false, false);
                }
                return;
            }

            // Search for the first task that was not visited yet
            int i = 0;
            bool found = false;
            // Only the first unvisited task in bnt is examined; the loop breaks there whether or
            // not task can follow it. If every task is visited, found stays false.
            while (i < bnt.Count)
            {
                if (!bnt[i].Visited)
                {
                    if (CheckNextTask(task, bnt[i]))
                    {
                        found = true;
                        StartChangeToNextPanel(bnt[i], task, WorkflowPanelTask.TaskPassInType.ByWorkflow, e.ActionType);
                    }
                    break;
                }
                i++;
            }

            // The default action if the next task is not defined.
            if (!found)
            {
                // Fallback when no unvisited task accepts task as its successor, including an
                // empty bnt.
                StartTaskAction(task, e.ActionType);
                UpdateWorkflowState(false, false);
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
            // A start request from any task other than bod is ignored.
            if (bod != null && bod == task)
            {
                CloseCurrentTask();
                UpdateWorkflowState(false, false);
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
            if (bod != null)
            {
                if (bod != task)
                {
                    if (CheckNextTask(task, bod))
                    {
                        // The return skips Activate and UpdateWorkflowState on this path.
                        CreateNextTaskForWorkflow(bod, task, WorkflowPanelTask.TaskPassInType.ByWorkflow);
                        return;
                    }
                    CloseCurrentTask();
                    StartTaskAction(task, Brimeto.TELMELIX.UI.NextPanelActionType.None);
                }
                // Reached both when task is already bod and after switching to it, so the dropped
                // task always ends up activated.
                task.Activate();
                UpdateWorkflowState(false, false);
                return;
            }

            int i = 0;
            // Unlike OnPreNextPanel, nothing happens when every task in bnt is visited or bnt is
            // empty.
            while (i < bnt.Count)
            {
                if (!bnt[i].Visited)
                {
                    if (CheckNextTask(task, bnt[i]))
                    {
                        CreateNextTaskForWorkflow(bnt[i], task, WorkflowPanelTask.TaskPassInType.ByWorkflow);
                    }
                    else
                    {
                        StartTaskAction(task, Brimeto.TELMELIX.UI.NextPanelActionType.None);
                        task.Activate();
                        UpdateWorkflowState(false, false);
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
            if (bnt.Count <= 0)
            {
                return;
            }

            WorkflowPanelTask lastTask = bnt[bnt.Count - 1];
            if (bod != null)
            {
                if (bod.IsOpenable && bod.IsOpened)
                {
                    // Finishing from the last task goes on to bny only when a link from the last
                    // task to bny exists. Any other open task is finished in place.
                    if (bod == lastTask && IsLastTaskPredecessor(lastTask))
                        CreateNextTaskForWorkflow(bod, bny, WorkflowPanelTask.TaskPassInType.BeforeWorkflow);
                    else
                        FinishTask(bod);
                }
                else if (IsLastTaskPredecessor(lastTask))
                {
                    CreateNextTaskForWorkflow(bod, bny, WorkflowPanelTask.TaskPassInType.BeforeWorkflow);
                }
                else
                {
                    CreateNextTaskForWorkflow(bod, lastTask, WorkflowPanelTask.TaskPassInType.BeforeWorkflow);
                }
                return;
            }

            int i = 0;
            bool found = false;
            while (i < bnt.Count)
            {
                if (!bnt[i].Visited)
                {
                    if (CheckNextTask(lastTask, bnt[i]))
                    {
                        found = true;
                        CreateNextTaskForWorkflow(bnt[i], lastTask, WorkflowPanelTask.TaskPassInType.BeforeWorkflow);
                    }
                    break;
                }
                i++;
            }

            if (found)
            {
                return;
            }

            // A last task that cannot be opened, or is already open, passes on to bny. Otherwise
            // it is activated and waits for the user.
            if (!lastTask.IsOpenable || lastTask.IsOpened)
            {
                CreateNextTaskForWorkflow(lastTask, bny, WorkflowPanelTask.TaskPassInType.BeforeWorkflow);
            }
            else
            {
                lastTask.Activate();
                UpdateWorkflowState(false, false);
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
            // When bnz is false and bod's panel is open, cancel closes the workflow instead of
            // stepping back.
            if (!bnz && bod != null && bod.IsOpenable && bod.IsOpened)
                cancelWorkflow = true;
            if (bod != null && bod.ShouldCancelWorkflow())
                cancelWorkflow = true;
            // Any non-null TapObject forces a full cancel, even if a step-back target is found
            // below.
            if (GlobalData.TapObject != null)
                cancelWorkflow = true;

            int targetIndex = -1;
            if (IsWorkflowTask(bod))
            {
                for (int i = 0; i < bnt.Count; i++)
                {
                    if (bnt[i] == bod)
                    {
                        for (int j = i - 1; j >= 0; j--)
                        {
                            List<TaskLink> path;
                            // Walks backwards from the task just before bod and stops at the first
                            // earlier task that has a path to its immediate successor. That gives
                            // the nearest step back that the links still connect.
                            if (FindPath(bnt[j], bnt[j + 1], bnt, out path))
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
                // In the three-task case that contains bny, cancel goes straight to index 0, which
                // then cancels the workflow. Otherwise the target is the second-to-last task. When
                // bnt holds fewer than two tasks this gives -1 or lower, and -1 means no step
                // back.
                if (bnt.Count == 3 && bnt.Contains(bny))
                    targetIndex = 0;
                else
                    targetIndex = bnt.Count - 2;
            }

            // Stepping back to the first task counts as cancelling the whole workflow, so a cancel
            // there goes through OnWorkflowCancel instead of reopening task 0.
            if (targetIndex == 0)
                cancelWorkflow = true;

            if (cancelWorkflow)
            {
                // CancelWorkflow runs only if OnWorkflowCancel returns true. Either way the
                // handler returns here, so no step-back or control cleanup follows.
                if (OnWorkflowCancel())
                {
                    CancelWorkflow();
                }
                return;
            }

            if (targetIndex != -1)
            {
                CloseCurrentTask();
                StartTaskAction(bnt[targetIndex], Brimeto.TELMELIX.UI.NextPanelActionType.None);
                // Reset runs from the end of the list back towards the target, so every task after
                // the target is reset and the target itself is left as it is. For example, with
                // five tasks and a target of 1, tasks 4, 3 and 2 are reset in that order.
                for (int i = bnt.Count - 1; i > targetIndex; i--)
                {
                    ResetTask(bnt[i]);
                }
            }
            else if (bod.IsOpenable)
            {
                bod.CloseControl();
            }

            // Runs after both the step-back path and the close-control path, but not after a
            // workflow cancel.
            CloseWorkflowControls(false, false, true);
        }
        #endregion

        /// <summary>
        /// Indicates whether the first task of this workflow leads to the specified task.
        /// </summary>
        /// <param name="task">The task to check.</param>
        /// <returns><c>true</c> if a next task is defined from the first task to the specified one; otherwise, <c>false</c>.</returns>
        private bool IsFirstTaskSuccessor(WorkflowPanelTask task)
        {
            // Linear scan of bnu for a link from bnx to task. The result is false when bnu is
            // empty.
            for (int i = 0; i < bnu.Count; i++)
            {
                if (bnu[i].SourceTask == bnx && bnu[i].DestinationTask == task)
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
            // Linear scan of bnu for a link from task to bny. The result is false when bnu is
            // empty.
            for (int i = 0; i < bnu.Count; i++)
            {
                if (bnu[i].DestinationTask == bny && bnu[i].SourceTask == task)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
