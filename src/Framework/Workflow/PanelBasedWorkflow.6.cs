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
      for (int taskIndex = bnt.Count - 1; taskIndex >= 0; --taskIndex)
      {
        bqi(bnt[taskIndex]);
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
      while (taskIndex < bnt.Count && task != bnt[taskIndex])
      {
        ++taskIndex;
      }

      if (taskIndex >= bnt.Count)
      {
        return false;
      }

      // Stops at the found index, so the given task is released too. Every task after it goes
      // first, in reverse opening order.
      for (int releaseIndex = bnt.Count - 1; releaseIndex >= taskIndex; --releaseIndex)
      {
        bqi(bnt[releaseIndex]);
      }

      return true;
    }

    #endregion

    #region Define tasks and stages

    // Searches the parenting info for the first child of the given task whose condition allows it.
    private WorkflowPanelTask FindFirstChildTask(WorkflowPanelTask task)
    {
      for (int navIndex = 0; navIndex < bnu.Count; ++navIndex)
      {
        eq navDirective = bnu[navIndex];

        // A directive with no condition always applies. Otherwise the first directive whose
        // condition returns true wins, so list order decides priority.
        if (navDirective.cae == task && (navDirective.caf == null || navDirective.caf()))
        {
          return navDirective.cag;
        }
      }

      return null;
    }

    // Searches the parenting info for a child of the given task with the given type.
    private WorkflowPanelTask FindChildTask(WorkflowPanelTask task, Type childType)
    {
      for (int navIndex = 0; navIndex < bnu.Count; ++navIndex)
      {
        eq navDirective = bnu[navIndex];

        // Matches the exact runtime type only. A subclass of childType does not match.
        if (navDirective.cae == task && navDirective.cah && navDirective.cag.GetType() == childType)
        {
          return navDirective.cag;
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
      bnq = SCS900Strings.Btn_OK;
      bnr = SCS900Strings.Btn_Cancel;
      bns = SCS900Strings.Btn_Back;
      NLSmartString titleText = WorkflowName;
      bool backButtonVisible = bol;
      bool cancelButtonVisible = boi;
      bool okButtonVisible = bok;
      bool moveBack = bom;

      if (bod != null)
      {
        List<ep> navigationTasks;
        if (bqb(bod, bnt, out navigationTasks))
        {
          ep nextParent = navigationTasks[0];
          titleText = bod.TaskName;

          // The back button and move-back state come from the task only when it is not the
          // navigation start. On the start task the workflow defaults stay.
          if (nextParent.cac != bod)
          {
            backButtonVisible = bod.lw();
            moveBack = bod.lx();
          }

          // The task that ends the navigation chain gets Finish, and every earlier task gets Next.
          if (nextParent.cad == bod)
          {
            bnq = SCS900Strings.Btn_Finish;
          }
          else
          {
            bnq = SCS900Strings.Btn_Next;
          }
        }
        else if (bod.lt())
        {
          titleText = bod.TaskName;
        }

        // The workflow caption takes priority over the task's own action text in these cases.
        if (bnt.Contains(bny) || bpp(bod))
        {
          bnq = bof;
        }
        else if (!bod.GetActionButtonText().IsEmpty())
        {
          bnq = bod.GetActionButtonText();
        }

        if (bnt.Contains(bny))
        {
          bnr = bog;
        }

        // An empty task caption keeps whatever was set above. A non-empty one overrides even the
        // workflow caption.
        if (!bod.GetCancelButtonText().IsEmpty())
        {
          bnr = bod.GetCancelButtonText();
        }

        if (bnt.Contains(bny))
        {
          bns = boh;
        }

        if (!bod.GetBackButtonText().IsEmpty())
        {
          bns = bod.GetBackButtonText();
        }

        // The task can only hide a button the workflow allows. It cannot show one the workflow
        // hides.
        if (cancelButtonVisible)
        {
          cancelButtonVisible = bod.lu();
        }

        if (okButtonVisible)
        {
          okButtonVisible = bod.lv();
        }

        if (backButtonVisible)
        {
          backButtonVisible = bod.lw();
        }
      }
      else if (bnt.Contains(bny))
      {
        bnq = bof;
      }

      bno.TitleText = titleText;
      bno.ShowBackButton(backButtonVisible);
      bno.SetBackButtonText(bns);
      bno.SetOkButtonText(bnq);
      bno.SetCancelButtonText(bnr);
      bno.ShowCancelButton(cancelButtonVisible);
      bno.ShowOkButton(okButtonVisible);
      bno.MoveBackButton(moveBack);

      if (!skipRefresh)
      {
        // Reset first, so the scroll position goes to the top only for an opened current task.
        bno.ScrollBarAtTop = false;
        if (bod != null && bod.IsOpened)
        {
          bno.ScrollBarAtTop = true;
        }

        if (bno.ForceKeyboardDisplay)
        {
          bno.InvokeRefreshNeededForForceKeyboardDisplay = true;
        }

        bno.RefreshDisplay(initDefaults, synchronousRefresh);
      }

      bzy = false;
    }

    private bool CheckCurrentTask()
    {
      return bod != null && (bod.mf() || bod.mg());
    }

    #endregion

    #region Events and event handlers

    /// <summary>
    /// Cancels the current workflow, releases all open tasks and closes the view.
    /// </summary>
    private void CancelWorkflowTask()
    {
      WorkflowManager.Instance.bbs(this);

      // Releasing from the first task releases every open task.
      if (bnt.Count > 0)
      {
        ReleaseTasksFrom(bnt[0]);
      }

      bno.DialogResult = DialogResult.Cancel;
      bno.Close();
    }

    /// <summary>
    /// Accepts the workflow once the completed tasks allow it, releases all open tasks and closes the view.
    /// </summary>
    /// <returns>true if the workflow was accepted</returns>
    private bool PerformTaskAction(bool ignored)
    {
      // Each completed task is checked only while the flag is clear. Any task that fails the check
      // blocks acceptance before the view closes.
      if (!bnz)
      {
        foreach (WorkflowPanelTask completedTask in bob)
        {
          if (boa && !completedTask.mx())
          {
            return false;
          }
        }
      }

      if (!OnWorkflowAccept())
      {
        return false;
      }

      WorkflowManager.Instance.bbq(this);

      if (ShouldHandleAfterWorkflowAccepted)
      {
        // Runs under a wait message before the tasks are released and the view closes.
        bny.PerformCommandAction(new CommandActionHandler(brq), SCS900Strings.Wait_PleaseWait, false);
      }

      ReleaseAllTasks();

      // Tasks are released even when there is no view to close.
      if (bno != null)
      {
        bno.DialogResult = DialogResult.OK;
        bno.Close();
      }

      return true;
    }

    #endregion
  }
}
