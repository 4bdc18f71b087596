using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Notelib;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Panel based workflow
    /// </summary>
    public abstract partial class PanelBasedWorkflow : IWorkflow
    {
        /// <summary>
        /// Gets a status item filtered by type.
        /// </summary>
        /// <param name="itemType">The type of status item to get.</param>
        /// <returns>The status bar item.</returns>
        public IGCStatusBarItem GetStatusItem(Type itemType)
        {
            // Matches the exact runtime type, so an item of a derived type does not match
            // itemType. Returns null when no item matches.
            IGCStatusBarItem matchedItem = GetStatusItems().FirstOrDefault(item => item.GetType() == itemType);

            return matchedItem;
        }

        /// <summary>
        /// Adds a status item.
        /// </summary>
        /// <param name="statusItem">The status item to add.</param>
        public void AddStatusItem(IGCStatusBarItem statusItem)
        {
            // The list is created on first use and written back, so every added item ends up in
            // the same stored list. Duplicates are not checked.
            List<IGCStatusBarItem> lstStatusItems = args.GetData(BaseWorkflowArgs.StatusItem_Data) as List<IGCStatusBarItem>;
            if (lstStatusItems == null)
                lstStatusItems = new List<IGCStatusBarItem>();

            lstStatusItems.Add(statusItem);

            args.SetData(BaseWorkflowArgs.StatusItem_Data, lstStatusItems);

            return;
        }

        /// <summary>
        /// Shows status items
        /// </summary>
        public void ShowStatusItems()
        {
            List<IGCStatusBarItem> lstStatusItems = GetStatusItems();
            if (lstStatusItems == null)
                return;

            foreach (IGCStatusBarItem item in lstStatusItems)
                item.Visible = true;
        }

        /// <summary>
        /// Hides status items
        /// </summary>
        public void HideStatusItems()
        {
            List<IGCStatusBarItem> lstStatusItems = GetStatusItems();
            if (lstStatusItems == null)
                return;

            foreach (IGCStatusBarItem item in lstStatusItems)
                item.Visible = false;
        }

        /// <summary>
        /// Gets the status items list
        /// </summary>
        /// <returns>The status items list</returns>
        public List<IGCStatusBarItem> GetStatusItems()
        {
            List<IGCStatusBarItem> lstStatusItems = null;
            lstStatusItems = args.GetData(BaseWorkflowArgs.StatusItem_Data) as List<IGCStatusBarItem>;
            // When no list is stored yet, m_StatusBarCaptions is returned in its place, so callers may get null
            // depending on m_StatusBarCaptions.
            return lstStatusItems ?? m_StatusBarCaptions;
        }

        /// <summary>Handles workflow landing panel option selection change</summary>
        /// <param name="sender">The event sender</param>
        /// <param name="args">The event arguments</param>
        private void HandleWFLandingPanelOptionSelectionChanged(object sender, EventArgs args)
        {
            WorkflowPanelTask curTaskMgr = sender as WorkflowPanelTask;
            if (curTaskMgr == null)
                return;

            // The task manager in front of the current one
            WorkflowPanelTask prevTaskMgr = null;
            bool bIsFirstTask = false;

            for (int taskCnt = 0; taskCnt < GetTaskManagerCount(); ++taskCnt)
            {
                if (tasks[taskCnt] == curTaskMgr)
                {
                    // The task at index 0, the task that is statusSchedular, and the task right after statusSchedular all
                    // count as first. Selecting an option on them runs DisplayForm and does not go back.
                    if (taskCnt < 1)
                        bIsFirstTask = true;
                    else if (tasks[taskCnt] == statusSchedular || tasks[taskCnt - 1] == statusSchedular)
                        bIsFirstTask = true;

                    // Nothing to go back to
                    if (bIsFirstTask)
                    {
                        DisplayForm(false, false);
                        return;
                    }

                    // Safe because taskCnt is at least 1 here. If curTaskMgr is not in tasks at all,
                    // prevTaskMgr stays null and ActivateTask is called with null.
                    prevTaskMgr = tasks[taskCnt - 1];
                    break;
                }
            }

            // UnloadCurrentTask runs only when the task that raised the event is m_SelectedOption.
            if (curTaskMgr == m_SelectedOption)
                UnloadCurrentTask();

            ActivateTask(prevTaskMgr, NextPanelActionType.None);
            DestroyWorkflowPanel(curTaskMgr);
        }

        /// <summary>
        /// Gets the number of task managers
        /// </summary>
        /// <returns>The task manager count</returns>
        private int GetTaskManagerCount()
        {
            return tasks.Count;
        }

        /// <summary>
        /// Handles the abort event on a workflow panel
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="args">The abort event arguments</param>
        private void HandleAbortKeyUp(object sender, AbortKeyEventArgs args)
        {
            // Only an abort with Abort set goes on to DisplayForm.
            if (!args.Abort)
                return;

            DisplayForm(false, false);
        }

        /// <summary>
        /// Handles a user defined event by sending an ok event
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="args">Not used</param>
        private void HandleUserDefinedSendOkEvent(object sender, EventArgs args)
        {
            SendOKEvent();
        }
        
        /// <summary>
        /// Handles a ok event on the workflow panel
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="args">Not used</param>
        private void HandleUserDefinedOkEvent(object sender, EventArgs args)
        {
            PostOKEvent();
        }

        /// <summary>
        /// Handles the user defined calc event
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="args">Not used</param>
        private void HandleUserDefinedCalcEvent(object sender, EventArgs args)
        {
            DisplayForm(false, false);
        }

        /// <summary>
        /// Handles the smart key enter event
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="args">Not used</param>
        private void HandleSmartKeyEnter(object sender, EventArgs args)
        {
            // The smart key enter is mapped to cancel, not to OK.
            SendCancelEvent();
        }

        /// <summary>
        /// Handles a back event on a workflow panel
        /// </summary>
        /// <param name="sender">The workflow panel</param>
        /// <param name="args">Not used</param>
        private void HandleWFBackEvent(object sender, EventArgs args)
        {
            WorkflowPanelTask curTaskMgr = sender as WorkflowPanelTask;
            if (curTaskMgr == null)
                return;

            // Find the task manager after the current one
            WorkflowPanelTask nextTaskMgr = null;
            for (int taskCnt = 0; taskCnt < tasks.Count; ++taskCnt)
            {
                if (tasks[taskCnt] == curTaskMgr)
                {
                    if (taskCnt + 1 < tasks.Count)
                        nextTaskMgr = tasks[taskCnt + 1];

                    break;
                }
            }

            // A task that can open is closed before the move, so it does not stay open behind the
            // new panel.
            if (curTaskMgr.IsOpenable && curTaskMgr.IsOpened)
                curTaskMgr.CloseTaskPanel();

            if (curTaskMgr == m_SelectedOption)
                UnloadCurrentTask();

            if (curTaskMgr == statusSchedular)
            {
                // Back on the first task asks for cancellation
                if (nextTaskMgr != null)
                {
                    // RecreateTaskPanel runs on the next task only while statusSchedular has a PostCommand.
                    if (curTaskMgr.PostCommand != null)
                        nextTaskMgr.RecreateTaskPanel();

                    ActivateTask(nextTaskMgr, nextTaskMgr.UIPanel.InitActionType);
                    // The keyboard is removed before the cancel prompt from DisplayForm, so it does not
                    // stay on screen above it.
                    m_UIFactory.KillKeyboard();
                    DisplayForm(false, false);
                    return;
                }
            }
            else if (curTaskMgr == primaryStageSchedular)
            {
                // When CheckCurrentTask() returns false, the move goes to the second to last task. When it
                // returns true the workflow does not move.
                if (!CheckCurrentTask())
                    ActivateTask(tasks[tasks.Count - 2], NextPanelActionType.None);

                return;
            }

            // Branch on isNextPreviousScheduled: when set, back from any task after the first jumps to that task's NextTask
            // rather than to the previous task in order; with no NextTask it goes to primaryStageSchedular.
            if (isNextPreviousScheduled)
            {
                if (curTaskMgr == statusSchedular)
                {
                    ActivateTask(nextTaskMgr, NextPanelActionType.None);
                }
                else
                {
                    if (curTaskMgr.NextTask == null)
                    {
                        FinishTask(primaryStageSchedular);
                        return;
                    }

                    DestroyWorkflowPanel(curTaskMgr);
                    InitializeWorkflowPanel(curTaskMgr.NextTask, m_WorkflowDialog, m_UIFactory);
                    InitializeWorkflowPanel(primaryStageSchedular, m_WorkflowDialog, m_UIFactory);
                    ActivateTask(curTaskMgr.NextTask, NextPanelActionType.None);
                }
            }
            else
            {
                // FindFirstChildTask returns the task linked from curTaskMgr; null means there is nothing to step
                // to, so the back press does nothing.
                WorkflowPanelTask prevTaskMgr = FindFirstChildTask(curTaskMgr);
                if (prevTaskMgr == null)
                    return;

                // Skip over hidden tasks
                if (prevTaskMgr.IsTaskHidden)
                {
                    // Walks further back until a task that is not hidden is found; if none exists
                    // the back press does nothing.
                    if (!SwitchTaskMgr(ref prevTaskMgr, ref nextTaskMgr))
                        return;
                }

                bool bMovePrevious = false;
                if (nextTaskMgr != null)
                {
                    // The task behind is also the one right after the current task and the current
                    // task has a NextTask: the move follows the current task's NextTaskTransition and NextPanelAction instead of
                    // the usual step back.
                    if (prevTaskMgr == nextTaskMgr && curTaskMgr.NextTask != null)
                    {
                        if (curTaskMgr.NextTask == nextTaskMgr)
                        {
                            if (curTaskMgr.NextTaskTransition == WorkflowPanelTask.TaskTransitionType.Open)
                            {
                                ActivateTask(prevTaskMgr, curTaskMgr.NextPanelAction);

                                if (prevTaskMgr.IsOpenable && !prevTaskMgr.IsOpened)
                                    prevTaskMgr.OpenTaskPanel();

                                if (prevTaskMgr != primaryStageSchedular)
                                    DisplayForm(false, false);
                            }
                            else
                            {
                                FinishTask(prevTaskMgr);
                            }
                        }
                        else
                        {
                            nextTaskMgr.SwitchPanelType(curTaskMgr.NextTask, curTaskMgr.NextTaskTransition, curTaskMgr.NextPanelAction);
                        }

                        return;
                    }

                    // Only reached when the shortcut above did not apply, so the task right after
                    // the current one gets DestroyWorkflowPanel.
                    DestroyWorkflowPanel(nextTaskMgr);
                }
                else
                {
                    // No task after the current one: DestroyWorkflowPanel goes to the task found behind, and only
                    // if some task still follows it in tasks; bMovePrevious records that this
                    // happened.
                    for (int taskCnt = 0; taskCnt < tasks.Count; ++taskCnt)
                    {
                        if (prevTaskMgr == tasks[taskCnt] && taskCnt + 1 < tasks.Count)
                        {
                            bMovePrevious = true;
                            DestroyWorkflowPanel(tasks[taskCnt]);
                            break;
                        }
                    }
                }

                InitializeWorkflowPanel(prevTaskMgr, m_WorkflowDialog, m_UIFactory);

                if (prevTaskMgr != null && prevTaskMgr != primaryStageSchedular)
                {
                    // When the task behind is not IsOpenable and ShouldAllTasksOpenable is off, keep going
                    // back, running InitializeWorkflowPanel on each task, until one is IsOpenable or primaryStageSchedular or the start of
                    // the list is reached.
                    if (!prevTaskMgr.IsOpenable && !ShouldAllTasksOpenable)
                    {
                        WorkflowPanelTask taskMgr = prevTaskMgr;
                        while (taskMgr != null && taskMgr != primaryStageSchedular)
                        {
                            taskMgr = FindFirstChildTask(taskMgr);
                            if (taskMgr != null)
                            {
                                if (taskMgr.IsOpenable)
                                    break;

                                // If DestroyWorkflowPanel already ran on the original task behind, the target
                                // becomes the first task passed during this walk, and only that
                                // one.
                                if (bMovePrevious)
                                {
                                    prevTaskMgr = taskMgr;
                                    bMovePrevious = false;
                                }

                                InitializeWorkflowPanel(taskMgr, m_WorkflowDialog, m_UIFactory);
                            }
                        }
                    }

                    NextPanelActionType actionType = prevTaskMgr.UIPanel.InitActionType;
                    // While primaryStageSchedular is in tasks, the task's own InitActionType is dropped and the move
                    // uses None.
                    if (tasks.Contains(primaryStageSchedular))
                        actionType = NextPanelActionType.None;

                    // primaryStageSchedular is never the target here; the second to last task is used instead, so
                    // tasks needs at least two entries.
                    if (prevTaskMgr == primaryStageSchedular)
                        prevTaskMgr = tasks[tasks.Count - 2];

                    ActivateTask(prevTaskMgr, actionType);

                    if (prevTaskMgr.IsOpenable && tasks[tasks.Count - 1] == prevTaskMgr)
                        prevTaskMgr.OpenTaskPanel();
                }
                else if (prevTaskMgr == primaryStageSchedular)
                {
                    // Reaching primaryStageSchedular only leads to FinishTask when the current task's NextTaskTransition is Close or tasks
                    // holds exactly three tasks.
                    if (curTaskMgr.NextTaskTransition == WorkflowPanelTask.TaskTransitionType.Close || tasks.Count == 3)
                        FinishTask(prevTaskMgr);
                }
            }

            // FlushDisplayForm is skipped when tasks is empty or when m_SelectedOption is primaryStageSchedular.
            if (tasks.Count <= 0 || m_SelectedOption == primaryStageSchedular)
                return;

            FlushDisplayForm(false, false, true);
        }

        /// <summary>
        /// Change the Task Panel Manager
        /// </summary>
        /// <param name="curTaskMgr">The current manager</param>
        /// <param name="backTaskMgr">The back task manager</param>
        /// <returns>True if it was possible to change the task manager</returns>
        private bool SwitchTaskMgr(ref WorkflowPanelTask curTaskMgr, ref WorkflowPanelTask backTaskMgr)
        {
            // Each pass moves curTaskMgr back one task. Any pending back task that differs from
            // the new current one first gets DestroyWorkflowPanel and is cleared. The loop ends on the first task
            // that is not hidden, or returns false at the start of the list.
            do
            {
                if (backTaskMgr != null && curTaskMgr != backTaskMgr)
                {
                    DestroyWorkflowPanel(backTaskMgr);
                    backTaskMgr = null;
                }

                curTaskMgr = FindFirstChildTask(curTaskMgr);
                if (curTaskMgr == null)
                    return false;

                if (backTaskMgr != null)
                {
                    // Get the position of the back task
                    for (int idcs = 0; idcs < tasks.Count; ++idcs)
                    {
                        // Keeps the back task one step after curTaskMgr as both move back
                        // together; at the end of the list it stays where it is.
                        if (tasks[idcs] == backTaskMgr)
                        {
                            if (idcs + 1 < tasks.Count)
                                backTaskMgr = tasks[idcs + 1];

                            break;
                        }
                    }
                }
            }
            while (curTaskMgr.IsTaskHidden);

            return true;
        }

        /// <summary>
        /// Sets the task hidden or not
        /// </summary>
        /// <param name="task">the task to hide</param>
        /// <param name="bIsTaskHidden">the hide flag</param>
        protected void SetTaskHidden(WorkflowPanelTask task, bool bIsTaskHidden)
        {
            task.IsTaskHidden = bIsTaskHidden;
        }

        /// <summary>
        /// Sets the value of the parameter, by calling into the framework
        /// </summary>
        /// <param name="param">the parameter to set</param>
        /// <param name="value">the value</param>
        protected void SetParamValue(Param param, NLSmartString value)
        {
            ((BaseWorkflowArgs)args).SetParamText(param, value);
        }

        /// <summary>
        /// Resets the value of the parameter, by calling into the framework
        /// </summary>
        /// <param name="param">the parameter to set</param>
        protected void ResetParamValue(Param param)
        {
            ((BaseWorkflowArgs)args).ClearParam(param);
        }


        /// <summary>
        /// Sets the value of the parameter, by calling into the framework
        /// </summary>
        /// <param name="param">the parameter to set</param>
        /// <param name="value">the value</param>
        protected void SetIntParamValue(IntParam param, int value)
        {
            ((BaseWorkflowArgs)args).SetParamValue(param, value);
        }

        /// <summary>
        /// Sets the value of the parameter, by calling into the framework
        /// </summary>
        /// <param name="param">the parameter to set</param>
        /// <param name="value">the value</param>
        protected void SetDoubleParamValue(DoubleParam param, double value)
        {
            ((BaseWorkflowArgs)args).SetParamValue(param, value);
        }

        /// <summary>
        /// Sets the value of the parameter, by calling into the framework
        /// </summary>
        /// <param name="param">the parameter to set</param>
        /// <param name="value">the value</param>
        protected void SetBoolParamValue(BoolParam param, bool value)
        {
            ((BaseWorkflowArgs)args).SetParamValue(param, value);
        }

        /// <summary>
        /// Gets the workflow data object
        /// </summary>
        /// <param name="dataName">the workflow args data key</param>
        /// <returns>the stored data object</returns>
        protected object GetData(string dataName)
        {
            // Reads under the DataAccess.Internal scope, so keys used here are kept apart from data stored
            // with other scopes.
            return ((BaseWorkflowArgs)args).GetData(dataName, DataAccess.Internal);
        }

        /// <summary>
        /// Sets the workflow data object
        /// </summary>
        /// <param name="dataName">the workflow args data key</param>
        /// <param name="dataObj">the data to store</param>
        /// <returns>the stored object</returns>
        protected object SetData(string dataName, object dataObj)
        {
            // Writes under the same DataAccess.Internal scope that GetData reads from.
            return ((BaseWorkflowArgs)args).SetData(dataName, dataObj, DataAccess.Internal);
        }

        /// <summary>Calls into the ui factory to show a message box</summary>
        /// <param name="status">the workflow status</param>
        /// <param name="eType">the message box type</param>
        /// <returns>the message box result</returns>
        protected MessageBoxResultType ShowMessageBox(NLSmartString status,
            MessageBoxType eType)
        {
            return m_UIFactory.ShowMessageBox(status, eType);
        }
    }
}
