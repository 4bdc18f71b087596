using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
  /// <summary>
  /// Represents a workflow displaying gc controls in the same dialog.
  /// </summary>
  public abstract partial class PanelBasedWorkflow : IWorkflow
  {
    #region Task release

    // Releases every open task, starting with the one opened last.
    private bool ReleaseAllTasks()
    {
      // Walks backwards so each task is released before the tasks opened ahead of it, and so an
      // index shift at the end of the list does not skip an entry.
      for (int taskIndex = tasks.Count - 1; taskIndex >= 0; --taskIndex)
      {
        DestroyWorkflowPanel(tasks[taskIndex]);
      }

      return true;
    }

    // Releases the given task and every task opened after it.
    // Returns false if the task is not open.
    private bool ReleaseTasksFrom(WorkflowPanelTask task)
    {
      int taskIndex = 0;
      // Matches by reference. If the task appears more than once, only the first occurrence
      // counts.
      while (taskIndex < tasks.Count && task != tasks[taskIndex])
      {
        ++taskIndex;
      }

      if (taskIndex >= tasks.Count)
      {
        return false;
      }

      // Stops at the found index, so the given task is released too. Every task after it goes
      // first, in reverse opening order.
      for (int releaseIndex = tasks.Count - 1; releaseIndex >= taskIndex; --releaseIndex)
      {
        DestroyWorkflowPanel(tasks[releaseIndex]);
      }

      return true;
    }

    #endregion

    #region Define tasks and stages

    // Searches the parenting info for the first child of the given task whose condition allows it.
    private WorkflowPanelTask FindFirstChildTask(WorkflowPanelTask task)
    {
      for (int navIndex = 0; navIndex < presentations.Count; ++navIndex)
      {
        WorkflowBoxItem navDirective = presentations[navIndex];

        // A directive with no condition always applies. Otherwise the first directive whose
        // condition returns true wins, so list order decides priority.
        if (navDirective.Task == task && (navDirective.Condition == null || navDirective.Condition()))
        {
          return navDirective.NextTask;
        }
      }

      return null;
    }

    // Searches the parenting info for a child of the given task with the given type.
    private WorkflowPanelTask FindChildTask(WorkflowPanelTask task, Type childType)
    {
      for (int navIndex = 0; navIndex < presentations.Count; ++navIndex)
      {
        WorkflowBoxItem navDirective = presentations[navIndex];

        // Matches the exact runtime type only. A subclass of childType does not match.
        if (navDirective.Task == task && navDirective.Flag && navDirective.NextTask.GetType() == childType)
        {
          return navDirective.NextTask;
        }
      }

      return null;
    }

    #endregion

    #region Display

    internal void DisplayForm(bool skipRefresh, bool initDefaults)
    {
      FlushDisplayForm(skipRefresh, initDefaults, false);
    }

    /// <summary>
    /// Sets the title, the button texts and the button visibility on the WorkflowView
    /// from the workflow defaults and the current task, then refreshes the view unless told not to.
    /// </summary>
    internal void FlushDisplayForm(bool skipRefresh, bool initDefaults, bool synchronousRefresh)
    {
      // Raised for the whole update and cleared at the end. Nothing resets it if an exception is
      // thrown in between.
      bzy = true;

      // Starts from the default captions each time, so captions left over from the previous task
      // never carry over.
      okText = SCS900Strings.Btn_OK;
      cancelText = SCS900Strings.Btn_Cancel;
      backText = SCS900Strings.Btn_Back;
      NLSmartString titleText = WorkflowName;
      bool backButtonVisible = ShouldShowBackButton;
      bool cancelButtonVisible = ShouldShowCancelButton;
      bool okButtonVisible = ShouldShowOKButton;
      bool moveBack = ShouldShowBackButtonInCenter;

      if (m_SelectedOption != null)
      {
        List<PanelBoxItem> navigationTasks;
        if (EnableGo(m_SelectedOption, tasks, out navigationTasks))
        {
          PanelBoxItem nextParent = navigationTasks[0];
          titleText = m_SelectedOption.TaskName;

          // The back button and move-back state come from the task only when it is not the
          // navigation start. On the start task the workflow defaults stay.
          if (nextParent.Task != m_SelectedOption)
          {
            backButtonVisible = m_SelectedOption.IsShowingBackButton();
            moveBack = m_SelectedOption.IsMovingBackButtonToRight();
          }

          // The task that ends the navigation chain gets Finish, and every earlier task gets Next.
          if (nextParent.OutTask == m_SelectedOption)
          {
            okText = SCS900Strings.Btn_Finish;
          }
          else
          {
            okText = SCS900Strings.Btn_Next;
          }
        }
        else if (m_SelectedOption.UseTaskNameOnly())
        {
          titleText = m_SelectedOption.TaskName;
        }

        // The workflow caption takes priority over the task's own action text in these cases.
        if (tasks.Contains(primaryStageSchedular) || IsLastTaskPredecessor(m_SelectedOption))
        {
          okText = m_OkButtonText;
        }
        else if (!m_SelectedOption.GetActionButtonText().IsEmpty())
        {
          okText = m_SelectedOption.GetActionButtonText();
        }

        if (tasks.Contains(primaryStageSchedular))
        {
          cancelText = m_CancelButtonText;
        }

        // An empty task caption keeps whatever was set above. A non-empty one overrides even the
        // workflow caption.
        if (!m_SelectedOption.GetCancelButtonText().IsEmpty())
        {
          cancelText = m_SelectedOption.GetCancelButtonText();
        }

        if (tasks.Contains(primaryStageSchedular))
        {
          backText = m_BackButtonText;
        }

        if (!m_SelectedOption.GetBackButtonText().IsEmpty())
        {
          backText = m_SelectedOption.GetBackButtonText();
        }

        // The task can only hide a button the workflow allows. It cannot show one the workflow
        // hides.
        if (cancelButtonVisible)
        {
          cancelButtonVisible = m_SelectedOption.IsShowingCancelButton();
        }

        if (okButtonVisible)
        {
          okButtonVisible = m_SelectedOption.IsShowingOkButton();
        }

        if (backButtonVisible)
        {
          backButtonVisible = m_SelectedOption.IsShowingBackButton();
        }
      }
      else if (tasks.Contains(primaryStageSchedular))
      {
        okText = m_OkButtonText;
      }

      m_WorkflowDialog.TitleText = titleText;
      m_WorkflowDialog.ShowBackButton(backButtonVisible);
      m_WorkflowDialog.SetBackButtonText(backText);
      m_WorkflowDialog.SetOkButtonText(okText);
      m_WorkflowDialog.SetCancelButtonText(cancelText);
      m_WorkflowDialog.ShowCancelButton(cancelButtonVisible);
      m_WorkflowDialog.ShowOkButton(okButtonVisible);
      m_WorkflowDialog.MoveBackButton(moveBack);

      if (!skipRefresh)
      {
        // Reset first, so the scroll position goes to the top only for an opened current task.
        m_WorkflowDialog.ScrollBarAtTop = false;
        if (m_SelectedOption != null && m_SelectedOption.IsOpened)
        {
          m_WorkflowDialog.ScrollBarAtTop = true;
        }

        if (m_WorkflowDialog.ForceKeyboardDisplay)
        {
          m_WorkflowDialog.InvokeRefreshNeededForForceKeyboardDisplay = true;
        }

        m_WorkflowDialog.RefreshDisplay(initDefaults, synchronousRefresh);
      }

      bzy = false;
    }

    private bool CheckCurrentTask()
    {
      return m_SelectedOption != null && (m_SelectedOption.IsPreCommandRunning() || m_SelectedOption.IsPostCommandRunning());
    }

    #endregion

    #region Events and event handlers

    /// <summary>
    /// Cancels the current workflow, releases all open tasks and closes the view.
    /// </summary>
    private void CancelWorkflowTask()
    {
      WorkflowManager.Instance.RemoveInvolvedParams(this);

      // Releasing from the first task releases every open task.
      if (tasks.Count > 0)
      {
        ReleaseTasksFrom(tasks[0]);
      }

      m_WorkflowDialog.DialogResult = DialogResult.Cancel;
      m_WorkflowDialog.Close();
    }

    /// <summary>
    /// Accepts the workflow once the completed tasks allow it, releases all open tasks and closes the view.
    /// </summary>
    /// <returns>true if the workflow was accepted</returns>
    private bool PerformTaskAction(bool ignored)
    {
      // Each completed tab task is checked only in tab view. Any task that fails the check
      // blocks acceptance before the view closes.
      if (isNextPreviousScheduled)
      {
        foreach (WorkflowPanelTask completedTask in options)
        {
          if (isBackTransitionEnabled && !completedTask.DoAction())
          {
            return false;
          }
        }
      }

      if (!OnWorkflowAccept())
      {
        return false;
      }

      WorkflowManager.Instance.UpdateInvolvedParams(this);

      if (ShouldHandleAfterWorkflowAccepted)
      {
        // Runs under a wait message before the tasks are released and the view closes.
        primaryStageSchedular.PerformCommandAction(new CommandActionHandler(OnUIFactoryCommandFinished), SCS900Strings.Wait_PleaseWait, false);
      }

      ReleaseAllTasks();

      // Tasks are released even when there is no view to close.
      if (m_WorkflowDialog != null)
      {
        m_WorkflowDialog.DialogResult = DialogResult.OK;
        m_WorkflowDialog.Close();
      }

      return true;
    }

    #endregion
  }
}
