using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
  /// <summary>
  /// Panel based workflow class.
  /// </summary>
  public abstract partial class PanelBasedWorkflow : IWorkflow
  {
    #region Private Members

    /// <summary>
    /// Collects the disable processes that apply to the next task, to all tasks after it and to the pair of current and next task.
    /// </summary>
    /// <param name="currentTask">the current task.</param>
    /// <param name="nextTask">the next task of the current one.</param>
    /// <param name="tasks">the tasks in the workflow.</param>
    /// <param name="processes">the disable processes that apply.</param>
    /// <returns>if at least one disable process applies, returns true, otherwise false.</returns>
    private bool EnableGoForwardRecursively(WorkflowPanelTask currentTask, WorkflowPanelTask nextTask, List<WorkflowPanelTask> tasks, out List<PanelBoxItem> processes)
    {
      processes = new List<PanelBoxItem>();
      List<PanelBoxItem> candidates;
      // Only processes that already cover nextTask and all tasks after it are checked against the
      // pair of tasks.
      bool found = this.EnableGo(nextTask, tasks, out candidates);
      if (!found)
      {
        return false;
      }

      foreach (PanelBoxItem process in candidates)
      {
        // Includes narrows the candidates to those that also accept this particular current-to-next
        // step.
        if (process.Includes(currentTask, nextTask))
        {
          processes.Add(process);
        }
      }

      // The result is true only if at least one process covers the later tasks and also accepts
      // this step.
      return processes.Count > 0;
    }

    /// <summary>
    /// Collects the disable processes that apply to the given task and to all tasks after it.
    /// </summary>
    /// <param name="task">the task to be checked.</param>
    /// <param name="tasks">the tasks in the workflow.</param>
    /// <param name="processes">the disable processes that apply.</param>
    /// <returns>if at least one disable process applies, returns true, otherwise false.</returns>
    private bool EnableGo(WorkflowPanelTask task, List<WorkflowPanelTask> tasks, out List<PanelBoxItem> processes)
    {
      processes = new List<PanelBoxItem>();
      int position;
      // If the task is not in the list, the loop ends with position equal to tasks.Count and no
      // process is collected.
      for (position = 0; position < tasks.Count; position++)
      {
        if (tasks[position] == task)
        {
          break;
        }
      }

      if (position < tasks.Count)
      {
        for (int index = 0; index < messages.Count; index++)
        {
          if (messages[index].InChildren(task))
          {
            bool appliesToAll = true;
            // A process is kept only if it handles the task and every task after it. When the task
            // is the last one, this loop does not run, so handling the task alone is enough.
            for (int later = position + 1; later < tasks.Count; later++)
            {
              //Determine if this disable process can process the later task.
              if (!messages[index].InChildren(tasks[later]))
              {
                appliesToAll = false;
                break;
              }
            }

            if (appliesToAll)
            {
              processes.Add(messages[index]);
            }
          }
        }
      }

      return processes.Count > 0;
    }

    /// <summary>
    /// To indicate whether a disable process applies to the second step task and all step tasks after it.
    /// </summary>
    /// <returns>if such a disable process exists, returns true, otherwise, false.</returns>
    private bool IsEnable()
    {
      // With fewer than two step tasks there is no second task to check.
      if (this.tasks.Count < 2)
      {
        return false;
      }

      List<PanelBoxItem> processes;
      if (!this.EnableGo(this.tasks[1], this.tasks, out processes))
      {
        return false;
      }

      foreach (PanelBoxItem process in processes)
      {
        bool appliesToAll = true;
        // Tasks from the third one on are checked again for each process returned for the second
        // task.
        for (int index = 2; index < this.tasks.Count; index++)
        {
          // Is the step task handled by the disable process.
          if (!process.InChildren(this.tasks[index]))
          {
            appliesToAll = false;
            break;
          }
        }

        if (appliesToAll)
        {
          return true;
        }
      }

      return false;
    }
    #endregion

    /// <summary>
    /// Enable tab view 
    /// </summary>
    /// <param name="tabs">tasks defined by different tab</param>
    /// <param name="getTabViewFirstTask">function to get the first task for each tab</param>
    /// <param name="bAllTaskOnActionWhenAcceptingWorkflow">indicates whether perform all tasks "OnAction" when workflow is accepted</param>
    protected void EnableTabView(WorkflowPanelTask[] tabs, GetTabViewFirstTaskDelegate getTabViewFirstTask, bool bAllTaskOnActionWhenAcceptingWorkflow)
    {
      // With a null or empty array, tab view is switched off, and mf_GetTabViewFirstTaskDelegate, isBackTransitionEnabled and options keep their
      // previous values.
      if (tabs != null && tabs.Length != 0)
      {
        mf_GetTabViewFirstTaskDelegate = getTabViewFirstTask;
        isBackTransitionEnabled = bAllTaskOnActionWhenAcceptingWorkflow;
        options = new List<WorkflowPanelTask>();
        for (int index = 0; index < tabs.Length; index++)
        {
          // Each tab is registered as both an initial and a final task before it is added to the
          // tab list.
          AddInitialTask(tabs[index]);
          SetFinalTask(tabs[index]);
          options.Add(tabs[index]);
        }

        isNextPreviousScheduled = true;
      }
      else
      {
        isNextPreviousScheduled = false;
      }
    }

    /// <summary>
    /// Enable the workflow tab view
    /// </summary>
    /// <param name="tabs">tasks defined by different tabs</param>
    /// <param name="bAllTaskOnActionWhenAcceptingWorkflow">indicates whether perform all tasks "OnAction" when workflow is accepted</param>
    protected void EnableTabView(WorkflowPanelTask[] tabs, bool bAllTaskOnActionWhenAcceptingWorkflow)
    {
      // Without a first-task callback, GetPendingItems follows the chain from the task it is
      // given.
      EnableTabView(tabs, null, bAllTaskOnActionWhenAcceptingWorkflow);
    }

    /// <summary>
    /// Create a conditional checker with a group of conditions supplemented
    /// </summary>
    /// <param name="conditionChecker">conditional checker</param>
    /// <param name="paramArray">parameters</param>
    /// <returns>the conditional checker</returns>
    protected ConditionChecker CreateConditionChecker(ConditionChecker conditionChecker, params Param[] paramArray)
    {
      return new ConditionChecker(new OutConditionItem(conditionChecker, paramArray).Check);
    }

    /// <summary>
    /// Create a conditional checker with a group of conditions supplemented
    /// </summary>
    /// <param name="paramArray">parameters</param>
    /// <returns>the conditional checker</returns>
    protected ConditionChecker CreateConditionChecker(params Param[] paramArray)
    {
      // A null base checker means the new checker is built from the given parameters alone.
      return new ConditionChecker(new OutConditionItem(null, paramArray).Check);
    }

    /// <summary>
    /// Collect the chain of tasks starting with the given task.
    /// </summary>
    /// <param name="task">the task the chain starts with</param>
    /// <param name="items">the tasks of the chain</param>
    /// <returns>if the chain reaches the last task, returns true, otherwise returns false</returns>
    private bool GetPendingItems(WorkflowPanelTask task, out List<WorkflowPanelTask> items)
    {
      items = new List<WorkflowPanelTask>();
      items.Add(task);
      WorkflowPanelTask current = task;
      bool reachesLast = false;
      // In tab view with a first-task callback, the chain is followed from the task that mf_GetTabViewFirstTaskDelegate
      // returns, not from the given task. If mf_GetTabViewFirstTaskDelegate returns null, that null is added to items, the
      // loop is skipped and the result is false.
      if (isNextPreviousScheduled && mf_GetTabViewFirstTaskDelegate != null)
      {
        current = mf_GetTabViewFirstTaskDelegate();
        items.Add(current);
      }

      // The walk ends with false when FindFirstChildTask returns null before the last task is reached.
      while (current != null)
      {
        current = FindFirstChildTask(current);
        if (current != null)
        {
          items.Add(current);
        }

        // Each task is compared with the last task only after stepping forward, so the starting
        // task itself is never treated as the end.
        if (current == primaryStageSchedular)
        {
          reachesLast = true;
          break;
        }
      }

      return reachesLast;
    }

    /// <summary>
    /// To check whether the task chain reaches the last task
    /// </summary>
    /// <returns>if the last task is reached, returns true, otherwise returns false</returns>
    private bool IsFinalTaskReachable()
    {
      List<WorkflowPanelTask> items;
      // The walk starts at statusSchedular, the same task that InitializeWorkflowPanel treats as a boundary
      // alongside primaryStageSchedular.
      return GetPendingItems(statusSchedular, out items);
    }

    /// <summary>
    /// To add the step task
    /// </summary>
    /// <param name="task">the workflow panel task</param>
    private void AddStepTask(WorkflowPanelTask task)
    {
      task.TaskFinished += OnTaskFinished;
      task.CommandFailed += OnCommandFailed;
      task.TaskPanelOpened += OnTaskPanelOpened;
      task.OnOKEvent += HandleUserDefinedSendOkEvent;
      task.OnCancelEvent += HandleSmartKeyEnter;
      task.OnPostedOKEvent += HandleUserDefinedOkEvent;
      task.OnBackEvent += dlg_OnBack;
      tasks.Add(task);
    }

    /// <summary>
    /// To remove the step task
    /// </summary>
    /// <param name="task">the workflow panel task</param>
    private void RemoveStepTask(WorkflowPanelTask task)
    {
      task.TaskFinished -= OnTaskFinished;
      task.CommandFailed -= OnCommandFailed;
      task.TaskPanelOpened -= OnTaskPanelOpened;
      task.OnOKEvent -= HandleUserDefinedSendOkEvent;
      task.OnCancelEvent -= HandleSmartKeyEnter;
      task.OnPostedOKEvent -= HandleUserDefinedOkEvent;
      task.OnBackEvent -= dlg_OnBack;
      tasks.Remove(task);
    }

    /// <summary>
    /// Associates an expandable panel with the workflow task and adds the panel to the UI
    /// </summary>
    /// <param name="task">The new WorkflowPanelTask that is being distributed to the controls</param>
    /// <param name="dialog">A GCWorkflowDialog instance that will hold the expandable controls representing WPTs</param>
    /// <param name="factory">The factory that is responsible for building panel controls</param>
    private void InitializeWorkflowPanel(WorkflowPanelTask task, IGCWorkflowDialog dialog, IGCUIFactory factory)
    {
      // AlwaysOpen is set only when ShouldAllTasksOpenable is true and the task is neither statusSchedular nor primaryStageSchedular.
      bool isBoundaryTask = true;
      if (this.ShouldAllTasksOpenable)
      {
        isBoundaryTask = task == statusSchedular || task == primaryStageSchedular;
      }

      if (!isBoundaryTask)
      {
        task.AlwaysOpen = true;
      }

      IGCExpandablePanel panel = dialog.AddExpandablePanel(task);
      panel.RightFunctionKeyPressed += new EventHandler(this.OnRightfunctionKey);
      // The invoker, owner and event wiring are set up before CreateTaskPanel builds the panel's controls.
      task.SafeInvoker = safeInvoker;
      task.Pbw = this;
      // This subscribes the workflow handlers to the task's events and appends the task to tasks.
      AddStepTask(task);
      task.CreateTaskPanel(panel, factory);
    }

    /// <summary>
    /// To destroy the workflow panel
    /// </summary>
    /// <param name="task">the target workflow panel to be destroyed</param>
    /// <returns>if the target workflow panel is destroyed successfully, returns true, otherwise returns false</returns>
    private bool DestroyWorkflowPanel(WorkflowPanelTask task)
    {
      // ResetTaskPanel runs while the panel is still attached, before the panel is removed and disposed.
      task.ResetTaskPanel();
      m_WorkflowDialog.RemoveExpandablePanel(task.UIPanel);
      // A new delegate for the same method and target compares equal to the one that was added, so
      // this removes that subscription.
      task.UIPanel.RightFunctionKeyPressed -= new EventHandler(this.OnRightfunctionKey);
      RemoveStepTask(task);
      ((IDisposable)task.UIPanel).Dispose();
      // The task's links back to this workflow are cleared after the panel has been disposed.
      task.SafeInvoker = null;
      task.Pbw = null;
      return true;
    }
  }
}
