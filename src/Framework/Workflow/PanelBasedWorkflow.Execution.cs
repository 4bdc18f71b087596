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
				m_ShouldAllowQuickAccept = false;

			m_SelectedOption = theTask;
			m_SelectedOption.OnNextRequested(action);
			workerForm.BeginInvoke(new Action(OnTaskActivated));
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
			if (m_SelectedOption == null)
				m_SelectedOption = deactivatedTask;

			m_SelectedOption.OnDone(destinationTask, result, action);
		}

		/// <summary>
		///   Unloads the current task.
		/// </summary>
		private void UnloadCurrentTask() {
			m_SelectedOption.DeactivateTaskPanel();
			m_SelectedOption = null;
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
				workflow.Background = m_WorkflowDialog.GetAsBackground();
			}
			return workflow.Execute(m_UIFactory, m_WorkflowDialog);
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
			if (!WorkflowManager.Instance.IsAllParamsInWFLoaded((BaseWorkflowArgs)Args))
				return false;

			bnk = false;
			bnl = false;
			List<IWorkflowStatusItem> workflowStatusItems = null;
			Logger = UIFactory.Application.GetApplicationLogger(GetType().FullName);
			if (Logger != null)
				Logger.Log(LoggingLevels.Info, fa.bxr("", 59903));

			try {
				args.UseCount += 1;
				UseLevel += 1;
				// Clear the TapObject otherwise it will perpetuate the execution of this workflow
				GlobalData.TapObject = null;
				WorkflowManager.Instance.AddAllInvolvedParams(this);
				workflowStatusItems = CreateStatusItems();
				m_UIFactory = UIFactory;
				workerForm = mainForm;
				UIFactory.KillKeyboard();
				bool success = OnInit();
				if (!success)
					return false;
				List<WorkflowPanelTask> taskList = null;
				success = GetPendingItems(statusSchedular, out taskList);

				// Do the UI if there's more than one screen.
				if (taskList.Count <= 1)
					return false;

				// Run without the dialog when the UI is hidden.
				if (args.HideUI) {
					if (!success)
						return false;
					return TaskExecutor(taskList, true);
				}

				// Otherwise let the dialog do that work.
				m_WorkflowDialog = UIFactory.CreateWorkflowDialog(this, ShouldAlwaysCreateNewDialogForWorkflow);
				safeInvoker = new UISafeInvoker(m_WorkflowDialog);

				if (IsTransparentWindow && Background != null)
					m_WorkflowDialog.ShowBackgroundAtStart(Background, args.AutoAccept);

				m_WorkflowDialog.TitleText = SCS900Strings.Wait_Loading;
				m_WorkflowDialog.TabViewEnabled = false;
				m_WorkflowDialog.OnActivateTask += OnPreNextPanel;
				m_WorkflowDialog.OnDeactivateTask += OnStartNextPanel;
				m_WorkflowDialog.OnAcceptTask += OnAcceptNextTask;
				m_WorkflowDialog.OnOpenTask += Instance_OnOpenTask;
				m_WorkflowDialog.OnCancelPopup += CancelDialogEventHandler;
				m_WorkflowDialog.OnCancel += CancelDialogEventHandler;
				m_WorkflowDialog.OnOK += dlg_OnOK;
				m_WorkflowDialog.OnBack += dlg_OnBack;
				m_WorkflowDialog.OnDialogLoaded += dlg_OnDialogLoaded;
				m_WorkflowDialog.OnVerifyData += OnDataVerification;

				if (ShouldUseFallbackTask(taskList[1]))
					success = false;
				if (success) {
					if (isNextPreviousScheduled) {
						ShouldAllTasksOpenable = true;
						m_WorkflowDialog.TabViewEnabled = true;
						foreach (WorkflowPanelTask task in options) {
							if (isBackTransitionEnabled) task.IsTabPanel = true;
							m_WorkflowDialog.AddTab(task);
						}
					} else if (taskList.Count == 3) {
						ShouldAllTasksOpenable = true;
					}

					foreach (WorkflowPanelTask task in taskList) {
						InitializeWorkflowPanel(task, m_WorkflowDialog, UIFactory);
					}

					m_ShouldAllowQuickAccept = true;
				} else {
					InitializeWorkflowPanel(statusSchedular, m_WorkflowDialog, UIFactory);
				}

				if (workflowStatusItems != null) {
					foreach (IWorkflowStatusItem status in workflowStatusItems) {
						status.Setup();
					}
					AfterSetupStatusItems();
				}
				m_StatusBarCaptions = GetStatusItems();
				if (m_StatusBarCaptions != null) {
					foreach (IGCStatusBarItem item in m_StatusBarCaptions) {
						m_WorkflowDialog.AddStatusItem(item);
					}
				}
				if (workflowStatusItems != null) {
					foreach (IWorkflowStatusItem status in workflowStatusItems) {
						status.SubscribeEvents(true);
					}
				}
				args.SetData(BaseWorkflowArgs.StatusItem_Data, null);
				bnk = m_WorkflowDialog.ShowDialog(workerForm.WinForm) == DialogResult.OK;
				bnl = false;
				args.SetData(BaseWorkflowArgs.StatusItem_Data, m_StatusBarCaptions);
				if (workflowStatusItems != null) {
					foreach (IWorkflowStatusItem status in workflowStatusItems) {
						status.SubscribeEvents(false);
					}
				}
				m_WorkflowDialog.OnActivateTask -= OnPreNextPanel;
				m_WorkflowDialog.OnDeactivateTask -= OnStartNextPanel;
				m_WorkflowDialog.OnAcceptTask -= OnAcceptNextTask;
				m_WorkflowDialog.OnOpenTask -= Instance_OnOpenTask;
				m_WorkflowDialog.OnCancelPopup -= CancelDialogEventHandler;
				m_WorkflowDialog.OnCancel -= CancelDialogEventHandler;
				m_WorkflowDialog.OnOK -= dlg_OnOK;
				m_WorkflowDialog.OnBack -= dlg_OnBack;
				m_WorkflowDialog.OnDialogLoaded -= dlg_OnDialogLoaded;
				m_WorkflowDialog.OnVerifyData -= OnDataVerification;
				m_UIFactory.DestroyWorkflowDialog(m_WorkflowDialog);
			} finally {
				if (Logger != null)
					Logger.Log(LoggingLevels.Info, fa.bxr("", 62128));
				args.UseCount -= 1;
				UseLevel -= 1;
				args.HideUI = false;
				OnWorkflowFinished();
				if (workflowStatusItems != null) {
					foreach (IWorkflowStatusItem status in workflowStatusItems) {
						status.Cleanup();
					}
				}
				args.SetData(BaseWorkflowArgs.StatusItem_Data, null);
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
			if (!tasks.Contains(theTask) || !tasks.Contains(otherTask))
				return false;
			if (theTask == otherTask)
				return false;

			bool otherTaskFound = false;
			for (int i = 0; i < tasks.Count; i++) {
				if (tasks[i] == otherTask)
					otherTaskFound = true;
				if (tasks[i] == theTask)
					return otherTaskFound;
			}
			return false;
		}
		#endregion

		#region Dialog handlers
		/// <summary>
		///   The user opened a task panel.
		/// </summary>
		private void Instance_OnOpenTask(object sender, TaskEventArgs e) {
			if (m_isDisposed || e.Task == null)
				return;
			e.Task.OpenTaskPanel();
			DisplayForm(false, false);
		}

		/// <summary>
		///   Cancel: the workflow is cancelled unless OnWorkflowCancel refuses.
		/// </summary>
		private void CancelDialogEventHandler(object sender, EventArgs e) {
			if (m_isDisposed || CheckCurrentTask())
				return;
			if (OnWorkflowCancel())
				CancelWorkflowTask();
		}

		/// <summary>
		///   OK: the current task is accepted and the workflow goes on to the task its links lead to.
		/// </summary>
		private void dlg_OnOK(object sender, EventArgs e) {
			if (m_isDisposed || m_SelectedOption == null || CheckCurrentTask())
				return;
			FinishTask(m_SelectedOption);
		}

		/// <summary>
		///   Back, from the dialog or from a task's own back event: the current task is left and the
		///   visible task before it becomes current again.
		///   The entry task is never gone back to.
		/// </summary>
		private void dlg_OnBack(object sender, EventArgs e) {
			WorkflowPanelTask current = m_SelectedOption;
			if (m_isDisposed || current == null || CheckCurrentTask())
				return;

			WorkflowPanelTask previous = null;
			for (int i = tasks.IndexOf(current) - 1; i > 0; i--) {
				if (!tasks[i].IsTaskHidden) {
					previous = tasks[i];
					break;
				}
			}
			if (previous == null || !current.OnBack())
				return;

			UnloadCurrentTask();
			ActivateTask(previous, NextPanelActionType.None);
			ResetTask(current);
			DisplayForm(false, false);
		}

		/// <summary>
		///   The dialog is shown: the entry task runs and hands on to the first task.
		/// </summary>
		private void dlg_OnDialogLoaded(object sender, EventArgs e) {
			ActivateTask(statusSchedular, NextPanelActionType.None);
		}
		#endregion

		#region Task handlers
		/// <summary>
		///   A task finished (its OnAction succeeded): the workflow goes on to the task it was sent to,
		///   or to the first task its links lead to. The panels of a path the links no longer take are
		///   dropped, whether the new path is on screen already or is added. The final task accepts
		///   the workflow.
		/// </summary>
		private void OnTaskFinished(object sender, EventArgs e) {
			WorkflowPanelTask finished = sender as WorkflowPanelTask;
			if (m_isDisposed || finished == null)
				return;
			if (finished == primaryStageSchedular) {
				PerformTaskAction(false);
				return;
			}

			WorkflowPanelTask next = finished.NextTask ?? FindFirstChildTask(finished);
			if (m_SelectedOption == finished)
				m_SelectedOption = null;
			if (next == null) {
				DisplayForm(false, false);
				return;
			}

			int onScreen = tasks.IndexOf(next);
			for (int i = (onScreen < 0 ? tasks.Count : onScreen) - 1; i > tasks.IndexOf(finished); i--)
				DestroyWorkflowPanel(tasks[i]);
			if (onScreen < 0) {
				List<WorkflowPanelTask> path;
				GetPendingItems(next, out path);
				foreach (WorkflowPanelTask task in path) {
					if (task != null && !tasks.Contains(task))
						InitializeWorkflowPanel(task, m_WorkflowDialog, m_UIFactory);
				}
			}
			ActivateTask(next, finished.NextPanelAction);
		}

		/// <summary>
		///   A pre or post command failed: a failing entry task cancels the workflow, any other task
		///   stays where it is.
		/// </summary>
		private void OnCommandFailed(object sender, EventArgs e) {
			if (sender == statusSchedular) {
				CancelWorkflowTask();
				return;
			}
			DisplayForm(false, false);
		}

		private void OnTaskPanelOpened(object sender, TaskPanelOpenedEventArgs e) {
			DisplayForm(false, false);
		}
		#endregion

		/// <summary>
		///   The entry and the final task do not change the quick accept state.
		/// </summary>
		private bool IsQuickFormStateTask(WorkflowPanelTask task) {
			return task == statusSchedular || task == primaryStageSchedular;
		}

		private void OnTaskActivated() {
			if (m_WorkflowDialog != null)
				DisplayForm(false, false);
		}

		/// <summary>
		///   Without a first task (a tab callback that gives none) only the entry task is shown.
		/// </summary>
		private bool ShouldUseFallbackTask(WorkflowPanelTask task) {
			return task == null;
		}

		/// <summary>
		///   Unlinks the tasks still held after a run and cleans up.
		/// </summary>
		private void OnWorkflowFinished() {
			while (tasks.Count > 0) {
				WorkflowPanelTask task = tasks[tasks.Count - 1];
				RemoveStepTask(task);
				task.SafeInvoker = null;
				task.Pbw = null;
			}
			m_SelectedOption = null;
			DoCleanUp();
		}
	}
}
