#region Using Directives
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.TELMELIX.UI;
#endregion

namespace Brimeto.TELMELIX.Framework.Workflow
{
  #region PanelBasedWorkflow

  /// <summary>
  /// This is a special workflow in that is is designated for a finite set of UIPanels that are 
  /// displayed in order of what WorkflowPanelTasks were manually added.
  /// </summary>
  public abstract partial class PanelBasedWorkflow : IWorkflow
  {
    #region Event Handlers

    /// <summary>
    /// The InputPanelActionRequired was invoked by the UIFactory
    /// </summary>
    /// <param name="sender">The UIFactory</param>
    /// <param name="e">The event args</param>
    private void OnInputPanelActionRequired(object sender, EventArgs e)
    {
      if (EventsSuspended)
      {
        return;
      }

      // Tell the current panel to go to the previous panel
      if (m_SelectedOption == null)
      {
        return;
      }

      // a task outside of any wizard simply steps back
      if (!IsTaskInAnyWizard(m_SelectedOption))
      {
        m_SelectedOption.OnBack();
        return;
      }

      // nextTask stays null when m_SelectedOption is not found in tasks; in that case ActivateTask still
      // receives null after the current task has accepted OnBack.
      WorkflowPanelTask nextTask = null;
      for (int index = 0; index < tasks.Count; index++)
      {
        if (tasks[index] == m_SelectedOption)
        {
          // this means the previous task is the first task
          if (index - 1 < 0)
          {
            return;
          }

          // make sure the task is something we can execute
          List<WorkflowPanelTask> previousTasksToExecute;
          // Stepping back inside a wizard is refused when the previous task in tasks is reached from
          // a task outside this column, so back never crosses into the other column of the wizard.
          // The list returned by the check is not used here.
          if (!CheckOtherLinksForTask(tasks[index - 1], tasks[index], tasks, out previousTasksToExecute))
          {
            return; // This means that a task from another column was found, don't go backwards
          }
          nextTask = tasks[index - 1];
          break;
        }
      }

      // The current task is captured before navigation because m_SelectedOption is expected to change once
      // ActivateTask runs; ResetTask must get the task that was left, not the new one.
      WorkflowPanelTask currentTask = m_SelectedOption;
      // If the task itself refuses to go back, nothing is cleared and the screen stays as it is.
      if (!currentTask.OnBack())
      {
        return;
      }

      UnloadCurrentTask();
      ActivateTask(nextTask, NextPanelActionType.None);
      ResetTask(currentTask);
      FlushDisplayForm(false, false, true);
    }

    /// <summary>
    /// The NextPanelActionReqiured was invoked by the UIFactory
    /// </summary>
    /// <param name="sender">The UIFactory</param>
    /// <param name="e">The event args</param>
    private void OnNextPanelActionRequired(object sender, EventArgs e)
    {
      // bnl is set before the work is queued, so the worker thread sees the flag already raised.
      bnl = true;

      // being called on a worker thread will allow the UI to repaint... which is used for event
      // command events, which should then automatically fire subsequently
      bool queuedResult = ThreadPool.QueueUserWorkItem(new WaitCallback(ProcessNextPanel));
      System.Diagnostics.Debug.Assert(queuedResult);

      // without auto accept there is nothing more to do
      if (!Args.AutoAccept)
      {
        return;
      }

      // A fresh timer is created on every next action when AutoAccept is set; OnAutoAccept clears
      // messageTimer so only one pending accept fires per timer.
      messageTimer = TimerManager.CreateTimer(TimerType.WORKFLOW_AUTO_ACCEPT_TIMER);
      messageTimer.Tick += OnAutoAccept;
      // The interval is 100 ms, so the screen is accepted about a tenth of a second after the next
      // action without any user input.
      messageTimer.Interval = 100;
      messageTimer.Enabled = true;
    }

    /// <summary>
    /// The DataVerification was invoked by the UIFactory
    /// </summary>
    /// <param name="sender">The UIFactory</param>
    /// <param name="e">The event args</param>
    private void OnDataVerification(object sender, DataVerificationEventArgs e)
    {
      if (EventsSuspended)
      {
        return;
      }

      // Tasks that set OverrideDataVerification handle their own checks, and without a current
      // task there is nothing to verify; in both cases e.IsSucceeded is left untouched.
      bool workflowObjectDataVerificationNeeded = (m_SelectedOption != null && !m_SelectedOption.OverrideDataVerification);
      if (workflowObjectDataVerificationNeeded == false)
      {
        return;
      }

      // execute the current... hopefully there is only one option available
      e.IsSucceeded = m_SelectedOption.ExecuteDataValidation(true);
    }

    /// <summary>
    /// The InWorkflow was invoked by the UIFactory
    /// </summary>
    /// <param name="sender">The UIFactory</param>
    /// <param name="e">The event args</param>
    private void OnInWorkflow(object sender, EventArgs e)
    {
      if (EventsSuspended)
      {
        return;
      }

      if (m_SelectedOption == null)
      {
        return;
      }

      // An executing task has its execution cancelled and validation is left alone; validation is
      // cancelled only when nothing is executing.
      if (m_SelectedOption.IsExecuting())
      {
        m_SelectedOption.ExecutionCancellation.Cancel();
        return;
      }

      if (!m_SelectedOption.IsValidating())
      {
        return;
      }

      m_SelectedOption.ValidationCancellation.Cancel();
    }

    /// <summary>
    /// Called when the auto accept timer goes off to accomodate for mouseless operating systems.
    /// </summary>
    /// <param name="sender">not used</param>
    /// <param name="e">not used</param>
    private void OnAutoAccept(object sender, EventArgs e)
    {
      // A null messageTimer means the timer already fired or was dropped, so a late tick does not accept
      // the screen a second time.
      if (messageTimer != null)
      {
        // The timer is stopped and released before dlg_OnOK so a tick during accepting cannot
        // start another accept.
        messageTimer.Enabled = false;
        messageTimer = null;
        dlg_OnOK(null, null);
      }
    }

    /// <summary>
    /// This is called to setup the actual execution of the workflow.
    /// 
    /// Return true on success.
    /// </summary>
    public bool Execute()
    {
      // The licensing check comes first so the WorkflowManager never holds a snapshot of an
      // unlicensed workflow's involved params.
      bool bOK = WorkflowManager.Instance.CheckIndexLicensingAndInformUser((BaseWorkflowArgs)Args, m_UIFactory);
      if (false == bOK)
      {
        return false;
      }

      // Both flags are reset on each run so state from a previous execution does not carry over.
      bnk = false;
      bnl = false;
      // The WorkflowManager takes a snapshot of the involved params before OnInit; if OnInit or
      // GetPendingItems fails, false is returned and this method does not drop the snapshot.
      WorkflowManager.Instance.AddAllInvolvedParams(this);
      if (OnInit() == false)
      {
        return false;
      }

      List<WorkflowPanelTask> tasksToExecute;
      // Only links starting at statusSchedular, the entry point set by AddInitialTask, seed the first tasks to
      // run.
      if (!GetPendingItems(statusSchedular, out tasksToExecute))
      {
        return false;
      }

      bnk = TaskExecutor(tasksToExecute, false);
      return bnk;
    }

    /// <summary>
    /// This is the call that actually performs the work on the workflow.
    ///
    /// This private handler is here to isolate the algorithmic processing from the event tasks according to the Single-Responsibility Principle (SRP).
    /// </summary>
    private bool TaskExecutor(List<WorkflowPanelTask> startTasks, bool isBackward)
    {
      // Tasks run in list order and the first failure stops the rest; links are processed only
      // when every start task succeeded. An empty list goes straight to link processing.
      foreach (WorkflowPanelTask task in startTasks)
      {
        // do something with it
        bool success = task.ExecuteTaskWithoutUI(m_UIFactory);
        if (success == false)
        {
          return false;
        }
      }

      return ProcessTaskLinks(true);
    }

    #endregion

    #region Public Interface Methods

    /// <summary>
    /// Adds a WorkflowPanelTask which is only to serve as a starting point for a linked set of tasks.  This method is for LiveLink situations.
    /// </summary>
    /// <param name="conditionChecker">A ConditionChecker that dictates if the subsequent WorkflowPanTaskeLink is recorded.</param>
    /// <param name="task">The WorkflowPanelTask to start up the workflow.</param>
    protected void AddInitialTask(ConditionChecker conditionChecker, WorkflowPanelTask task)
    {
      // A conditional initial task is not marked as a column start, unlike the unconditional
      // overload below.
      AddLink(statusSchedular, conditionChecker, task, false);
    }

    /// <summary>
    /// Adds a WorkflowPanelTask which is only to serve as a starting point for a linked set of tasks.  This method is for LiveLink situations.
    /// </summary>
    /// <param name="task">The WorkflowPanelTask to start up the workflow.</param>
    protected void AddInitialTask(WorkflowPanelTask task)
    {
      // An unconditional initial task is flagged as a column start so both wizard columns are
      // checked from it.
      AddLink(statusSchedular, null, task, true);
    }

    /// <summary>
    /// Adds an uncondition link between the start WorkflowPanelTask and the endTask WorkflowPanelTask.
    /// </summary>
    /// <param name="startTask">WorkflowPanelTask at the start of the Link.</param>
    /// <param name="endTask">WorkflowPanelTask at the end of the Link.</param>
    protected void AddTaskLink(WorkflowPanelTask startTask, WorkflowPanelTask endTask)
    {
      AddLink(startTask, null, endTask, false);
    }

    /// <summary>
    /// Adds a link between the two WorkflowPanelTasks that is conditioned by a point to point link check.
    /// </summary>
    /// <param name="startTask">WorkflowPanelTask at the start of the Link.</param>
    /// <param name="endTask">WorkflowPanelTask at the end of the Link.</param>
    /// <param name="eLinkType">The kind of special link.</param>
    protected void AddTaskLink(WorkflowPanelTask startTask, WorkflowPanelTask endTask, SpecialLink eLinkType)
    {
      // The eLinkType argument is not read; every such link is conditioned on the point to point
      // check for this pair of tasks.
      PanelBasedWorkflow.PointPointLink linkChecker = new PanelBasedWorkflow.PointPointLink(startTask, endTask);
      AddLink(startTask, new ConditionChecker(linkChecker.IsPointPointLink), endTask, false);
    }

    /// <summary>
    /// When a WorkflowPanelTask is specified to be the last task to execute in the Workflow a call to this method should be issued.
    /// </summary>
    /// <param name="task">The WorkflowPanelTask to be the ending WorkflowPanelTask.</param>
    protected void SetFinalTask(WorkflowPanelTask task)
    {
      SetFinalTask(task, null);
    }

    /// <summary>
    /// When a WorkflowPanelTask is specified to be the last task to execute in the Workflow a call to this method should be issued.
    /// </summary>
    /// <param name="task">The WorkflowPanelTask to be the ending WorkflowPanelTask.</param>
    /// <param name="conditionChecker">A ConditionChecker that dictates if the defined WorkflowPanelTask preceeds the ending WorkflowPanelTask.</param>
    protected void SetFinalTask(WorkflowPanelTask task, ConditionChecker conditionChecker)
    {
      // The final task is expressed as a link from the given task to primaryStageSchedular, so the workflow ends
      // when that link is taken.
      AddLink(task, conditionChecker, primaryStageSchedular, false);
    }

    /// <summary>
    /// Adds a conditon linking the two defined WorkflowPanelTasks.
    /// </summary>
    /// <param name="startTask">WorkflowPanelTask at the start of the Link.</param>
    /// <param name="conditionChecker">A ConditionChecker that dictates if the defined WorkflowPanelTasks are linked.</param>
    /// <param name="endTask">WorkflowPanelTask at the end of the Link.</param>
    protected void AddTaskLink(WorkflowPanelTask startTask, ConditionChecker conditionChecker, WorkflowPanelTask endTask)
    {
      AddLink(startTask, conditionChecker, endTask, false);
    }

    /// <summary>
    /// Adds a linked conditional point for exist.
    /// </summary>
    /// <param name="startTask">WorkflowPanelTask at the start of the Link.</param>
    /// <param name="conditionChecker">A ConditionChecker that dictates if the defined WorkflowPanelTasks are linked.</param>
    /// <param name="endTask">WorkflowPanelTask at the end of the Link.</param>
    /// <param name="isColumnStart">True if the link should be treated as a starting WorkflowPanelTask for checking both columns during wizard data collection.</param>
    private void AddLink(WorkflowPanelTask startTask, ConditionChecker conditionChecker, WorkflowPanelTask endTask, bool isColumnStart)
    {
      // Links are only appended, so adding the same pair twice keeps two entries and order of
      // addition is preserved.
      presentations.Add(new WorkflowBoxItem(startTask, conditionChecker, endTask, isColumnStart));
    }

    /// <summary>
    /// Adds a wizard that will run at the end of processing a workflow.   Wizards are set of user forms displayed in
    /// two columns that are setup in a predefined sets of <see cref="WorkflowPanelTask"/>s.   For example, the point 
    /// controls have airbone, radial and rectangualar wizards to be run after the user has made a determination of
    /// how they want to enter there data.
    /// </summary>
    /// <param name="sWizardName">A unique string that defines the name of the wizard.</param>
    /// <param name="conditionCheck">A <see cref="ConditionChecker"/> method that determines if the defiined wizard should run based on the outcome or state of the current workflow.</param>
    /// <param name="tasks">A set of <see cref="WorkflowPanelTask"/> objects that define the wizard behavior.</param>
    protected void AddWizard(NLSmartString sWizardName, ConditionChecker conditionCheck, params WorkflowPanelTask[] tasks)
    {
      // Each task is marked as in a wizard as it is added; a task shared by two wizards keeps the
      // flag set.
      for (Int32 i = 0; i < tasks.Length; ++i)
      {
        tasks[i].IsInWizard = true;
      }

      messages.Add(new PanelBoxItem(sWizardName, conditionCheck, tasks));
    }

    /// <summary>
    /// Adds a wizard basd on the supplied WorkflowPanelTask that will run at the end of processing a workflow.   Wizards are set of user forms displayed in
    /// two columns that are setup in a predefined sets of <see cref="WorkflowPanelTask"/>s.   For example, the point 
    /// controls have airbone, radial and rectangualar wizards to be run after the user has made a determination of
    /// how they want to enter there data.
    /// </summary>
    /// <param name="sWizardName">A unique string that defines the name of the wizard.</param>
    /// <param name="tasks">A set of <see cref="WorkflowPanelTask"/> objects that define the wizard behavior.</param>
    protected void AddWizard(NLSmartString sWizardName, params WorkflowPanelTask[] tasks)
    {
      AddWizard(sWizardName, null, tasks);
    }

    #endregion

    #region Helper Methods

    /// <summary>
    /// Checks whether the supplied task belongs to any of the wizards.
    /// </summary>
    /// <param name="task">The WorkflowPanelTask to look for.</param>
    /// <returns>Returns true if a wizard contains the task.</returns>
    private bool IsTaskInAnyWizard(WorkflowPanelTask task)
    {
      // A linear scan over all wizards; the first wizard containing the task answers true.
      for (int count = 0; count < messages.Count; count++)
      {
        if (messages[count].InChildren(task))
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Checks that no task other than the previous one, among the given tasks, links to the task.
    /// </summary>
    /// <param name="previousTask">The task before the task in the list.</param>
    /// <param name="task">The task to check.</param>
    /// <param name="taskList">The tasks of the workflow.</param>
    /// <param name="linkingTasks">The tasks other than previousTask that link to the task.</param>
    /// <returns>False if one of the other linking tasks is in the list.</returns>
    private bool CheckOtherLinksForTask(WorkflowPanelTask previousTask, WorkflowPanelTask task, List<WorkflowPanelTask> taskList, out List<WorkflowPanelTask> linkingTasks)
    {
      linkingTasks = new List<WorkflowPanelTask>();
      foreach (WorkflowBoxItem link in presentations)
      {
        if (link.NextTask == task && link.Task != previousTask)
          linkingTasks.Add(link.Task);
      }

      foreach (WorkflowPanelTask linkingTask in linkingTasks)
      {
        if (taskList.Contains(linkingTask))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Runs on a worker thread: asks the dialog thread to accept the current task.
    /// </summary>
    private void ProcessNextPanel(object state)
    {
      if (safeInvoker != null)
        safeInvoker.Invoke(new EventHandler(dlg_OnOK));
      bnl = false;
    }

    /// <summary>
    /// Ends a run without UI once its tasks have run: the workflow is accepted and its params
    /// are committed.
    /// </summary>
    /// <param name="bAccept">False to end the run without accepting it.</param>
    private bool ProcessTaskLinks(bool bAccept)
    {
      if (!bAccept || !OnWorkflowAccept())
        return false;

      WorkflowManager.Instance.UpdateInvolvedParams(this);
      return true;
    }

    /// <summary>
    /// Condition of a click-through link: it holds while the start task clicks through to the
    /// type of the end task.
    /// </summary>
    private class PointPointLink
    {
      private readonly WorkflowPanelTask m_start;
      private readonly WorkflowPanelTask m_end;

      public PointPointLink(WorkflowPanelTask start, WorkflowPanelTask end)
      {
        m_start = start;
        m_end = end;
      }

      public bool IsPointPointLink()
      {
        return m_start.ClickThroughTaskType != null && m_start.ClickThroughTaskType == m_end.GetType();
      }
    }

    #endregion
  }

  #endregion PanelBasedWorkflow class
}
