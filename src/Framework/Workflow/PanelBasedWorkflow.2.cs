using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brimeto.TELMELIX;
using Brimeto.TELMELIX.UI;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.Workflow {
	/// <summary>
	///   IWorkflow implementation based on <see cref="WorkflowPanelTask">Tasks</see>.
	/// </summary>
	public abstract partial class PanelBasedWorkflow : IWorkflow {
		#region Event Methods
		/// <summary>
		///   Activates a task.
		/// </summary>
		/// <param name="theTask">The task that will be activated</param>
		/// <param name="action">The action that requested the task</param>
		private void ActivateTask(WorkflowPanelTask theTask, NextPanelActionType action) {
			if (!IsQuickFormStateTask(theTask) && theTask.ShouldUpdateQuickAcceptState)
				boj = false;

			bod = theTask;
			bod.OnNextRequested(action);
			bnn.BeginInvoke(new Action(OnTaskActivated));
		}

		/// <summary>
		///   Deactivate a task
		/// </summary>
		/// <param name="theTask">An object that represents the task that will be deactivated.</param>
		private void DeactivateTask(WorkflowPanelTask theTask) {
			DeactivateTask(theTask, null, WorkflowPanelTask.Results.Forward);
		}

		/// <summary>
		///   Deactivate a task and activate another
		/// </summary>
		/// <param name="deactivatedTask">The task that will be deactivated.</param>
		/// <param name="destinationTask">The destination task that will be activated.</param>
		/// <param name="result">The result of the task.</param>
		private void DeactivateTask(WorkflowPanelTask deactivatedTask, WorkflowPanelTask destinationTask,
																		WorkflowPanelTask.Results result) {
			DeactivateTask(deactivatedTask, destinationTask, result, NextPanelActionType.None);
		}

		/// <summary>
		///   Deactivate a task and activate another
		/// </summary>
		/// <param name="deactivatedTask">The task that will be deactivated.</param>
		/// <param name="destinationTask">The destination task that will be activated.</param>
		/// <param name="result">The result of the task.</param>
		/// <param name="action">The action that requested the next task.</param>
		private void DeactivateTask(WorkflowPanelTask deactivatedTask, WorkflowPanelTask destinationTask, WorkflowPanelTask.Results result, NextPanelActionType action) {
			if (bod == null)
				bod = deactivatedTask;

			bod.OnDone(destinationTask, result, action);
		}

		/// <summary>
		///   Unloads the current task.
		/// </summary>
		private void UnloadCurrentTask() {
			bod.Unload();
			bod = null;
		}
		#endregion Event Methods

		#region Protected Methods
		/// <summary>
		/// Executes the a workflow from within this workflow. It will setup the workflow
		/// so that it will return to us when it is done executing.
		/// </summary>
		/// <param name="workflow">The workflow to execute.</param>
		/// <seealso cref="IWorkflow.ExecuteWorkflow" />
		protected internal bool ExecuteWorkflow(IWorkflow workflow) {
			bool isTransparent = workflow.IsTransparentWindow;
			workflow.Args.SetData(BaseWorkflowArgs.Feature_Data, this.Args.GetData(BaseWorkflowArgs.Feature_Data));
			if (isTransparent) {
				// a transparent workflow shows this workflow's dialog behind it
				workflow.Background = bno.GetAsBackground();
			}
			return workflow.Execute(bnm, bno);
		}

		/// <summary>
		///   Shows this workflow to the user. The caller blocks until this method
		///   exits.
		///   It is assumed that this workflow will be running in the main application
		///   thread.
		/// </summary>
		/// <param name="UIFactory">The UI Factory to use to create the UI.</param>
		/// <param name="mainForm">The workflow's main form.</param>
		/// <returns>
		///   Whether the workflow result was successful, if it was then you can retrive the output.
		/// </returns>
		public bool Execute(IGCUIFactory UIFactory, IGCForm mainForm) {
			if (!WorkflowManager.Instance.CanExecute((BaseWorkflowArgs)Args))
				return false;

			bnk = false;
			bnl = false;
			List<IWorkflowStatusItem> workflowStatusItems = null;
			Logger = UIFactory.Application.GetApplicationLogger(GetType().FullName);
			if (Logger != null)
				Logger.Log(LoggingLevels.Info, fa.bxr("", 59903));

			try {
				bne.UseCount += 1;
				UseLevel += 1;
				// Clear the TapObject otherwise it will perpetuate the execution of this workflow
				GlobalData.TapObject = null;
				WorkflowManager.Instance.SetActiveWorkflow(this);
				workflowStatusItems = CreateStatusItems();
				bnm = UIFactory;
				bnn = mainForm;
				UIFactory.KillKeyboard();
				bool success = OnInit();
				if (!success)
					return false;
				List<WorkflowPanelTask> taskList = null;
				success = getTaskList(bnx, out taskList);

				// Do the UI if there's more than one screen.
				if (taskList.Count <= 1)
					return false;

				// Run without the dialog when the UI is hidden.
				if (bne.HideUI) {
					if (!success)
						return false;
					return exexuteWorkflowInForeground(taskList, true);
				}

				// Otherwise let the dialog do that work.
				bno = UIFactory.CreateWorkflowDialog(this, ShouldAlwaysCreateNewDialogForWorkflow);
				bnp = new UISafeInvoker(bno);

				if (IsTransparentWindow && Background != null)
					bno.ShowBackgroundAtStart(Background, bne.AutoAccept);

				bno.TitleText = SCS900Strings.Wait_Loading;
				bno.TabViewEnabled = false;
				bno.OnActivateTask += dlg_OnActivateTask;
				bno.OnDeactivateTask += dlg_OnDeactivateTask;
				bno.OnAcceptTask += dlg_OnAcceptTask;
				bno.OnOpenTask += Instance_OnOpenTask;
				bno.OnCancelPopup += dlg_OnCancelPopup;
				bno.OnCancel += CancelDialogEventHandler;
				bno.OnOK += dlg_OnOK;
				bno.OnBack += dlg_OnBack;
				bno.OnDialogLoaded += dlg_OnDialogLoaded;
				bno.OnVerifyData += dlg_OnVerifyData;

				if (ShouldUseFallbackTask(taskList[1]))
					success = false;
				if (success) {
					if (bnz) {
						ShouldAllTasksOpenable = true;
						bno.TabViewEnabled = true;
						foreach (WorkflowPanelTask task in bob) {
							if (boa) task.IsTabPanel = true;
							bno.AddTab(task);
						}
					} else if (taskList.Count == 3) {
						ShouldAllTasksOpenable = true;
					}

					foreach (WorkflowPanelTask task in taskList) {
						AddTask(task, bno, UIFactory);
					}

					boj = true;
				} else {
					AddTask(bnx, bno, UIFactory);
				}

				if (workflowStatusItems != null) {
					foreach (IWorkflowStatusItem status in workflowStatusItems) {
						status.Setup();
					}
					AfterSetupStatusItems();
				}
				bon = GetStatusItems();
				if (bon != null) {
					foreach (IGCStatusBarItem item in bon) {
						bno.AddStatusItem(item);
					}
				}
				if (workflowStatusItems != null) {
					foreach (IWorkflowStatusItem status in workflowStatusItems) {
						status.SubscribeEvents(true);
					}
				}
				bne.SetData(BaseWorkflowArgs.StatusItem_Data, null);
				bnk = bno.ShowDialog(bnn.WinForm) == DialogResult.OK;
				bnl = false;
				bne.SetData(BaseWorkflowArgs.StatusItem_Data, bon);
				if (workflowStatusItems != null) {
					foreach (IWorkflowStatusItem status in workflowStatusItems) {
						status.SubscribeEvents(false);
					}
				}
				bno.OnActivateTask -= dlg_OnActivateTask;
				bno.OnDeactivateTask -= dlg_OnDeactivateTask;
				bno.OnAcceptTask -= dlg_OnAcceptTask;
				bno.OnOpenTask -= Instance_OnOpenTask;
				bno.OnCancelPopup -= dlg_OnCancelPopup;
				bno.OnCancel -= CancelDialogEventHandler;
				bno.OnOK -= dlg_OnOK;
				bno.OnBack -= dlg_OnBack;
				bno.OnDialogLoaded -= dlg_OnDialogLoaded;
				bno.OnVerifyData -= dlg_OnVerifyData;
				bnm.DestroyWorkflowDialog(bno);
			} finally {
				if (Logger != null)
					Logger.Log(LoggingLevels.Info, fa.bxr("", 62128));
				bne.UseCount -= 1;
				UseLevel -= 1;
				bne.HideUI = false;
				OnWorkflowFinished();
				if (workflowStatusItems != null) {
					foreach (IWorkflowStatusItem status in workflowStatusItems) {
						status.Cleanup();
					}
				}
				bne.SetData(BaseWorkflowArgs.StatusItem_Data, null);
			}
			return bnk;
		}

		/// <summary>
		///   Determines whether a task comes after another task of this workflow.
		/// </summary>
		/// <param name="theTask">The task to look for.</param>
		/// <param name="otherTask">The task that has to come first.</param>
		/// <returns>True if both tasks belong to this workflow and otherTask comes before theTask.</returns>
		private bool IsTaskAfter(WorkflowPanelTask theTask, WorkflowPanelTask otherTask) {
			if (!bnt.Contains(theTask) || !bnt.Contains(otherTask))
				return false;
			if (theTask == otherTask)
				return false;

			bool otherTaskFound = false;
			for (int i = 0; i < bnt.Count; i++) {
				if (bnt[i] == otherTask)
					otherTaskFound = true;
				if (bnt[i] == theTask)
					return otherTaskFound;
			}
			return false;
		}
		#endregion
	}
}
