using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Navigation;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.Resources.Properties;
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
    private bool EnableGoForwardRecursively(WorkflowPanelTask currentTask, WorkflowPanelTask nextTask, List<WorkflowPanelTask> tasks, out List<ep> processes)
    {
      processes = new List<ep>();
      List<ep> candidates;
      // Only processes that already cover nextTask and all tasks after it are checked against the
      // pair of tasks.
      bool found = this.EnableGo(nextTask, tasks, out candidates);
      if (!found)
      {
        return false;
      }

      foreach (ep process in candidates)
      {
        // bsf narrows the candidates to those that also accept this particular current-to-next
        // step.
        if (process.bsf(currentTask, nextTask))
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
    private bool EnableGo(WorkflowPanelTask task, List<WorkflowPanelTask> tasks, out List<ep> processes)
    {
      processes = new List<ep>();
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
        for (int index = 0; index < bnv.Count; index++)
        {
          if (bnv[index].bse(task))
          {
            bool appliesToAll = true;
            // A process is kept only if it handles the task and every task after it. When the task
            // is the last one, this loop does not run, so handling the task alone is enough.
            for (int later = position + 1; later < tasks.Count; later++)
            {
              //Determine if this disable process can process the later task.
              if (!bnv[index].bse(tasks[later]))
              {
                appliesToAll = false;
                break;
              }
            }

            if (appliesToAll)
            {
              processes.Add(bnv[index]);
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
      if (this.bnt.Count < 2)
      {
        return false;
      }

      List<ep> processes;
      if (!this.EnableGo(this.bnt[1], this.bnt, out processes))
      {
        return false;
      }

      foreach (ep process in processes)
      {
        bool appliesToAll = true;
        // Tasks from the third one on are checked again for each process returned for the second
        // task.
        for (int index = 2; index < this.bnt.Count; index++)
        {
          // Is the step task handled by the disable process.
          if (!process.bse(this.bnt[index]))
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
      // With a null or empty array, tab view is switched off, and boc, boa and bob keep their
      // previous values.
      if (tabs != null && tabs.Length != 0)
      {
        boc = getTabViewFirstTask;
        boa = bAllTaskOnActionWhenAcceptingWorkflow;
        bob = new List<WorkflowPanelTask>();
        for (int index = 0; index < tabs.Length; index++)
        {
          // Each tab is registered as both an initial and a final task before it is added to the
          // tab list.
          AddInitialTask(tabs[index]);
          SetFinalTask(tabs[index]);
          bob.Add(tabs[index]);
        }

        bnz = true;
      }
      else
      {
        bnz = false;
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
      return new ConditionChecker(new ek(conditionChecker, paramArray).brt);
    }

    /// <summary>
    /// Create a conditional checker with a group of conditions supplemented
    /// </summary>
    /// <param name="paramArray">parameters</param>
    /// <returns>the conditional checker</returns>
    protected ConditionChecker CreateConditionChecker(params Param[] paramArray)
    {
      // A null base checker means the new checker is built from the given parameters alone.
      return new ConditionChecker(new ek(null, paramArray).brt);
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
      // In tab view with a first-task callback, the chain is followed from the task that boc
      // returns, not from the given task. If boc returns null, that null is added to items, the
      // loop is skipped and the result is false.
      if (bnz && boc != null)
      {
        current = boc();
        items.Add(current);
      }

      // The walk ends with false when bql returns null before the last task is reached.
      while (current != null)
      {
        current = bql(current);
        if (current != null)
        {
          items.Add(current);
        }

        // Each task is compared with the last task only after stepping forward, so the starting
        // task itself is never treated as the end.
        if (current == bny)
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
      // The walk starts at bnx, the same task that InitializeWorkflowPanel treats as a boundary
      // alongside bny.
      return GetPendingItems(bnx, out items);
    }

    /// <summary>
    /// To add the step task
    /// </summary>
    /// <param name="task">the workflow panel task</param>
    private void AddStepTask(WorkflowPanelTask task)
    {
      task.byj += bqy;
      task.byk += bqs;
      task.byl += bqt;
      task.bym += bqu;
      task.byo += bqx;
      task.byn += bqv;
      task.byp += bqw;
      bnt.Add(task);
    }

    /// <summary>
    /// To remove the step task
    /// </summary>
    /// <param name="task">the workflow panel task</param>
    private void RemoveStepTask(WorkflowPanelTask task)
    {
      task.byj -= bqy;
      task.byk -= bqs;
      task.byl -= bqt;
      task.bym -= bqu;
      task.byo -= bqx;
      task.byn -= bqv;
      bnt.Remove(task);
    }

    /// <summary>
    /// Associates an expandable panel with the workflow task and adds the panel to the UI
    /// </summary>
    /// <param name="task">The new WorkflowPanelTask that is being distributed to the controls</param>
    /// <param name="dialog">A GCWorkflowDialog instance that will hold the expandable controls representing WPTs</param>
    /// <param name="factory">The factory that is responsible for building panel controls</param>
    private void InitializeWorkflowPanel(WorkflowPanelTask task, IGCWorkflowDialog dialog, IGCUIFactory factory)
    {
      // bya is set only when ShouldAllTasksOpenable is true and the task is neither bnx nor bny.
      bool isBoundaryTask = true;
      if (this.ShouldAllTasksOpenable)
      {
        isBoundaryTask = task == bnx || task == bny;
      }

      if (!isBoundaryTask)
      {
        task.bya = true;
      }

      IGCExpandablePanel panel = dialog.AddExpandablePanel(task);
      panel.RightFunctionKeyPressed += new EventHandler(this.OnRightfunctionKey);
      // The invoker, owner and event wiring are set up before nb builds the panel's controls.
      task.SafeInvoker = bnp;
      task.byd = this;
      // This subscribes the workflow handlers to the task's events and appends the task to bnt.
      AddStepTask(task);
      task.nb(panel, factory);
    }

    /// <summary>
    /// To destroy the workflow panel
    /// </summary>
    /// <param name="task">the target workflow panel to be destroyed</param>
    /// <returns>if the target workflow panel is destroyed successfully, returns true, otherwise returns false</returns>
    private bool DestroyWorkflowPanel(WorkflowPanelTask task)
    {
      // nj runs while the panel is still attached, before the panel is removed and disposed.
      task.nj();
      bno.RemoveExpandablePanel(task.bxw);
      // A new delegate for the same method and target compares equal to the one that was added, so
      // this removes that subscription.
      task.bxw.RightFunctionKeyPressed -= new EventHandler(this.OnRightfunctionKey);
      RemoveStepTask(task);
      ((IDisposable)task.bxw).Dispose();
      // The task's links back to this workflow are cleared after the panel has been disposed.
      task.SafeInvoker = null;
      task.byd = null;
      return true;
    }
  }
}
