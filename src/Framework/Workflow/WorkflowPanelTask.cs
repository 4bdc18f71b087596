using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
	public abstract class WorkflowPanelTask : IActionRunner
	{
		public enum StatusItemVisible : int
		{
			Visible,
			Invisible
		}

		internal enum TaskTransitionType : int
		{
			None,
			PostCommandOnly,
			Open,
			Close
		}

		/// <summary>
		/// How a task ended when the workflow leaves it.
		/// </summary>
		internal enum Results : int
		{
			Forward
		}

		/// <summary>
		/// Who hands the workflow on to the next task: the links of the workflow, or a caller that
		/// moves to a fixed task before the workflow ends.
		/// </summary>
		internal enum TaskPassInType : int
		{
			ByWorkflow,
			BeforeWorkflow
		}

		private delegate void VoidHandler();

		private delegate bool ExecuteWorkflowHandler(IWorkflow workflow, Action onWorkflowExecutedCallback);

		private const int SHOW_WAIT_DIALOG_DELAY = 20;

		private Action m_onPreCommandSucceededDelegate;
		private bool m_bPanelCreated;
		private bool m_bTaskCompleted;
		private bool m_postCommandOnly;
		private bool m_useTaskNameOnly;
		private bool m_bHideTask;
		private bool m_bRefreshEnabled;
		private NLSmartString m_okButtonText;
		private NLSmartString m_cancelButtonText;
		private NLSmartString m_backButtonText;
		private bool m_bShowCancelButton;
		private bool m_bShowOkButton;
		private bool m_bShowBackButton;
		private bool m_bMoveBackButton;
		private readonly IWorkflowArgs m_workflowArgs;
		internal WorkflowPanelTask m_nextTask;
		private TaskTransitionType m_nextTaskTransition;
		private NextPanelActionType m_nextPanelActionType;
		private bool m_bAcceptingData;
		private bool m_shouldUpdateQuickAcceptState = true;
		private System.Windows.Forms.Timer m_showWaitDialogTimer;
		private IGCExpandablePanel m_panel;
		private IGCUIFactory m_uiFactory;
		private WorkflowCommand m_preCommand;
		private WorkflowCommand m_postCommand;

		internal event EventHandler TaskFinished;

		internal event EventHandler CommandFailed;

		internal event TaskPanelOpenedEventHandler TaskPanelOpened;

		internal event EventHandler OnOKEvent;

		internal event EventHandler OnPostedOKEvent;

		internal event EventHandler OnCancelEvent;

		internal event EventHandler OnBackEvent;

		/// <summary>
		/// The task name that will be shown on the workflow panel title.
		/// </summary>
		public abstract NLSmartString TaskName
		{
			get;
		}

		/// <summary>
		/// Overridden by the task to add its controls to the workflow panel.
		/// </summary>
		/// <returns>True if the controls are created without error.  False otherwise.</returns>
		protected abstract bool OnCreatePanel(IGCExpandablePanel panel, IGCUIFactory UIFactory);

		internal virtual bool IsLoggingSuppressed
		{
			get
			{
				return false;
			}
		}

		/// <summary>Gets whether the Status Item should be displayed or not.</summary>
		/// <value>Visible if the status item should be displayed, Invisible otherwise.</value>
		public virtual StatusItemVisible GetStatusItemVisibility()
		{
			return StatusItemVisible.Invisible;
		}

		public bool IsActive
		{
			get
			{
				return m_panel != null && m_panel.IsActive;
			}
		}

		public bool IsOpenable
		{
			get
			{
				return m_panel != null && m_panel.IsOpenable;
			}
		}

		public bool IsOpened
		{
			get
			{
				return m_panel != null && m_panel.IsOpened;
			}
		}

		internal IGCExpandablePanel UIPanel
		{
			get { return m_panel; }
			private set { m_panel = value; }
		}

		internal IGCUIFactory UIFactory
		{
			get { return m_uiFactory; }
			private set { m_uiFactory = value; }
		}

		public IGCUIFactory GetUIFactory()
		{
			return UIFactory;
		}

		internal WorkflowCommand PreCommand
		{
			get { return m_preCommand; }
			private set { m_preCommand = value; }
		}

		internal WorkflowCommand PostCommand
		{
			get { return m_postCommand; }
			private set { m_postCommand = value; }
		}

		/// <summary>
		/// A workflow task sets this property to specify the 
		/// settings regarding "Always open this panel".
		/// </summary>
		internal bool AlwaysOpen { get; set; }

		internal bool ShouldUpdatePanelErrorStatusIndicator { get; private set; }

		internal bool IsTaskCompleted
		{
			get { return m_bTaskCompleted; }
		}

		/// <summary>Gets whether the workflow task decides to post command only.</summary>
		/// <value>True if the task would like to post the command only.</value>
		public bool PostCommandOnly
		{
			get
			{
				return m_postCommandOnly;
			}
			protected set
			{
				m_postCommandOnly = value;
			}
		}

		/// <summary>
		/// Whether the task should be hidden from workflow panel.
		/// </summary>
		public bool IsTaskHidden
		{
			get { return m_bHideTask; }
			internal set { m_bHideTask = value; }
		}

		/// <summary>
		/// Whether the workflow task wants to be refreshed.
		/// </summary>
		protected bool IsRefreshEnabled
		{
			get { return m_bRefreshEnabled; }
		}

		/// <summary>
		/// Logger instance for the current Workflow task.
		/// </summary>
		protected internal IApplicationLogger Logger
		{
			get
			{
				return (Pbw == null ? new Logs.EmptyLogger() : Pbw.Logger);
			}
		}

		/// <summary>
		/// Specifies whether the workflow task wants to use the TaskName only
		/// instead of concatenating the Workflow name and the TaskName.
		/// </summary>
		/// <param name="bUse">True if using TaskName only.  False if concatenating the Workflow name and the TaskName.</param>
		protected void UseTaskNameOnly(bool bUse)
		{
			m_useTaskNameOnly = bUse;
		}
		internal bool UseTaskNameOnly() { return m_useTaskNameOnly; }

		protected virtual bool ShouldShowKeyboard
		{
			get { return true; }
		}

		protected void SetWorkflowActionButtonText(NLSmartString text)
		{
			if (Pbw == null)
			{
				return;
			}

			Pbw.SetActionButtonText(text);
		}

		/// <summary>
		/// Sets the OK button string.  If empty string is specified, the OK button goes back to the default.
		/// </summary>
		/// <param name="text">if empty string, the default value is used.</param>
		protected void SetActionButtonText(NLSmartString text)
		{
			m_okButtonText = text;
		}

		protected void SetCancelButtonText(NLSmartString text)
		{
			m_cancelButtonText = text;
		}

		protected void SetBackButtonText(NLSmartString text)
		{
			m_backButtonText = text;
		}

		protected internal NLSmartString GetActionButtonText()
		{
			return m_okButtonText;
		}

		protected internal NLSmartString GetCancelButtonText()
		{
			return m_cancelButtonText;
		}

		protected internal NLSmartString GetBackButtonText()
		{
			return m_backButtonText;
		}

		/// <summary>Shows the Cancel button on the workflow panel.</summary>
		/// <param name="bShow">true to show the Cancel button, false to hide the cancel button.</param>
		protected void ShowCancelButton(bool bShow)
		{
			m_bShowCancelButton = bShow;

			if (!m_bPanelCreated || Pbw == null)
				return;

			Pbw.ShowCancelButtonInternal(bShow, m_cancelButtonText);
		}

		internal bool IsShowingCancelButton()
		{
			return m_bShowCancelButton;
		}

		/// <summary>Shows the OK button on the workflow panel.</summary>
		/// <param name="bShow">true to show the OK button, false to hide the OK button.</param>
		protected void ShowOkButton(bool bShow)
		{
			m_bShowOkButton = bShow;

			if (!m_bPanelCreated || Pbw == null)
				return;

			Pbw.ShowOkButtonInternal(bShow, m_okButtonText);
		}

		internal bool IsShowingOkButton()
		{
			return m_bShowOkButton;
		}

		/// <summary>
		/// Shows the Back button on the workflow panel.
		/// </summary>
		/// <param name="bShow">True to show the Back button, False to hide the back button.</param>
		protected void ShowBackButton(bool bShow)
		{
			m_bShowBackButton = bShow;

			if (!m_bPanelCreated || Pbw == null)
				return;

			Pbw.ShowBackButtonInternal(bShow, m_backButtonText);
		}

		internal bool IsShowingBackButton()
		{
			return m_bShowBackButton;
		}

		/// <summary>
		/// Move the Back button to the right bottom corner (instead of staying at the Back button's location).
		/// </summary>
		/// <param name="bMove">True to move the button, False to keep it at the Back button's location.</param>
		protected void MoveBackButton(bool bMove)
		{
			m_bMoveBackButton = bMove;

			if (!m_bPanelCreated || Pbw == null)
				return;

			Pbw.MoveBackButtonInternal(bMove);
		}

		internal bool IsMovingBackButtonToRight()
		{
			return m_bMoveBackButton;
		}

		/// <summary>
		/// Sets whether a keyboard will be displayed or not in the workflow.
		/// </summary>
		protected bool ForceKeyboardDisplay
		{
			set
			{
				if (Pbw == null)
				{
					return;
				}

				Pbw.ForceKeyboardDisplay = value;
			}
		}

		protected NLSmartString GetDefaultSettingTaskName(NLSmartString label, Param param)
		{
			return (param.IsValid ? SCS900Strings.ValueLabelWithValueFormat(label, param.Value) : label);
		}

		protected NLSmartString GetDefaultSelectionTaskName(NLSmartString label, Param param)
		{
			return (param.IsValid ? SCS900Strings.ValueLabelWithValueFormat(label, param.Value) : SCS900Strings.Task_SelectXFormat(label));
		}

		/// <summary>
		/// Obtains the workflow arguments that were passed from the calling application.
		/// </summary>
		public IWorkflowArgs Args
		{
			get
			{
				return m_workflowArgs;
			}
		}

		internal PanelBasedWorkflow Pbw { get; set; }

		protected internal ISafeInvoker SafeInvoker { get; set; }

		internal WorkflowPanelTask NextTask
		{
			get { return m_nextTask; }
		}

		internal TaskTransitionType NextTaskTransition
		{
			get { return m_nextTaskTransition; }
		}

		internal NextPanelActionType NextPanelAction
		{
			get { return m_nextPanelActionType; }
		}

		internal bool SkipActionOnFinish { get; set; }

		/// <summary>
		/// True once the workflow has activated this task; cleared when the task is reset.
		/// </summary>
		internal bool Visited { get; set; }

		/// <summary>
		/// Set by the workflow on the tasks shown as tabs.
		/// </summary>
		internal bool IsTabPanel { get; set; }

		/// <summary>
		/// Set by the workflow on the tasks that belong to a wizard.
		/// </summary>
		internal bool IsInWizard { get; set; }

		internal bool PanelIsCreated
		{
			get { return m_bPanelCreated; }
		}

		/// <summary>
		/// A task that checks its own data returns true, so the workflow does not verify it.
		/// </summary>
		protected internal virtual bool OverrideDataVerification
		{
			get { return false; }
		}

		internal virtual bool SimpleCanGoNextTask
		{
			get { return false; }
		}

		/// <summary>
		/// Cancelled by the workflow to stop a running OnAction; null while none runs.
		/// </summary>
		internal CancellationTokenSource ExecutionCancellation { get; private set; }

		/// <summary>
		/// Cancelled by the workflow to stop a running OnValidateData; null while none runs.
		/// </summary>
		internal CancellationTokenSource ValidationCancellation { get; private set; }

		internal bool IsExecuting()
		{
			return ExecutionCancellation != null;
		}

		internal bool IsValidating()
		{
			return ValidationCancellation != null;
		}

		/// <summary>
		/// The workflow makes this task the current one.
		/// </summary>
		internal void OnNextRequested(NextPanelActionType action)
		{
			Visited = true;
			ChangePanelType(action);
		}

		/// <summary>
		/// The workflow leaves this task: its data is validated, its post command and OnAction run,
		/// and TaskFinished then hands the workflow on to the destination task.
		/// </summary>
		internal void OnDone(WorkflowPanelTask destinationTask, Results result, NextPanelActionType action)
		{
			SwitchPanelType(destinationTask, TaskTransitionType.None, action);
		}

		/// <summary>
		/// Called when the workflow comes back to this task from a sub-workflow.
		/// </summary>
		internal virtual void OnTaskResumed()
		{
		}

		/// <summary>
		/// Called when the left toolbars of the owner workflow must be shown again.
		/// </summary>
		internal virtual void RestoreLeftbars()
		{
		}

		internal bool IsPreCommandRunning()
		{
			return PreCommand != null && PreCommand.IsRunning;
		}

		internal bool IsPostCommandRunning()
		{
			return PostCommand != null && PostCommand.IsRunning;
		}

		protected bool IsAcceptingData
		{
			get { return m_bAcceptingData; }
		}

		protected internal bool ShouldAllowQuickAccept
		{
			get { return Pbw.ShouldAllowQuickAccept; }
		}

		public bool ShouldUpdateQuickAcceptState
		{
			get { return m_shouldUpdateQuickAcceptState; }
			protected set { m_shouldUpdateQuickAcceptState = value; }
		}

		public virtual bool ShouldCancelWorkflow()
		{
			return false;
		}

		internal Type ClickThroughTaskType { get; set; }

		protected bool IsClickingThrough
		{
			get { return ClickThroughTaskType != null; }
		}

		/// <summary>
		/// Sends the OK event to the workflow while the specified task type is set as the click-through target.
		/// </summary>
		/// <param name="clickThroughTaskType">The task type to click through to.</param>
		protected void OnClickToTask(Type clickThroughTaskType)
		{
			ClickThroughTaskType = clickThroughTaskType;
			SendOKEvent();
			ClickThroughTaskType = null;
		}

		/// <summary>
		/// Creates an instance of workflow task, taking a required workflow arguments object.
		/// </summary>
		/// <param name="args"></param>
		public WorkflowPanelTask(IWorkflowArgs args)
		{
			UIPanel = null;
			PreCommand = null;
			m_onPreCommandSucceededDelegate = null;
			PostCommand = null;
			m_postCommandOnly = false;
			m_bPanelCreated = false;
			m_bTaskCompleted = false;
			m_useTaskNameOnly = false;
			m_bHideTask = false;
			m_okButtonText = NLSmartString.Empty;
			m_cancelButtonText = NLSmartString.Empty;
			m_backButtonText = NLSmartString.Empty;
			m_bShowCancelButton = true;
			m_bShowOkButton = true;
			m_bShowBackButton = true;
			m_bMoveBackButton = false;
			m_workflowArgs = args;
			m_nextTask = null;
			m_nextTaskTransition = TaskTransitionType.None;
			m_nextPanelActionType = NextPanelActionType.None;
			m_bAcceptingData = false;
			ClickThroughTaskType = null;
			SkipActionOnFinish = false;
			Pbw = null;
			ShouldUpdatePanelErrorStatusIndicator = false;
		}

		public IGCCompoundControl CreateLabeledTextControl(NLSmartString label)
		{
			return CreateLabeledTextControl(label, NLSmartString.Empty);
		}

		public IGCCompoundControl CreateLabeledTextControl(NLSmartString label, NLSmartString value)
		{
			IGCStaticTextControl valueControl;
			return CreateLabeledTextControl(label, value, out valueControl);
		}

		/// <summary>
		/// Utility method to create a labeled text control.  For example: Position X: 1234 meter.
		/// </summary>
		/// <param name="label">The text label.</param>
		/// <param name="value">The text value to display.</param>
		/// <param name="valueControl">The text value control that can still be updated afterward.</param>
		/// <returns>The IGCCompoundControl object that can be added to the panel.</returns>
		public IGCCompoundControl CreateLabeledTextControl(NLSmartString label, NLSmartString value, out IGCStaticTextControl valueControl)
		{
			IGCCompoundControl cc = UIFactory.CreateCompoundControl();

			if (NLSmartString.IsNullOrEmpty(label) == false)
			{
				IGCStaticTextControl labelControl = UIFactory.CreateStaticTextControl();
				labelControl.StaticTextLabel = label;
				cc.AddLeftControl(labelControl);
			}

			valueControl = UIFactory.CreateStaticTextControl();
			valueControl.StaticText = value;
			cc.AddRightControl(valueControl);
			return cc;
		}

		public IGCComboBoxControl CreateComboBoxControl(NLSmartString labelText)
		{
			return CreateComboBoxControl(labelText, UIControlWidthType.Medium);
		}

		public IGCComboBoxControl CreateComboBoxControl(NLSmartString labelText, UIControlWidthType widthType)
		{
			IGCComboBoxControl cb = UIFactory.CreateComboBoxControl();
			cb.WidthType = widthType;
			cb.LabelText = labelText;

			return cb;
		}

		public IGCStaticTextControl CreateInfoTextControl(NLSmartString infoText)
		{
			return this.CreateInfoTextControl(infoText, false);
		}

		/// <summary>
		/// Creates a static text control, ready for adding to the panel.
		/// </summary>
		/// <param name="infoText">The text to appear on the control.</param>
		/// <param name="hasBorder">True if the text has a border.  False otherwise.</param>
		/// <returns>
		/// The static text control object.
		/// </returns>
		public IGCStaticTextControl CreateInfoTextControl(NLSmartString infoText, bool hasBorder)
		{
			return CreateInfoTextControl(infoText, hasBorder, true);
		}

		/// <summary>
		/// Creates a static text control, ready for adding to the panel.
		/// </summary>
		/// <param name="infoText">The text to appear on the control.</param>
		/// <param name="hasBorder">True if the text has a border.  False otherwise.</param>
		/// <param name="isMultiline">True if the static text is wordwrap, False otherwise.</param>
		/// <returns>
		/// The static text control object.
		/// </returns>
		public IGCStaticTextControl CreateInfoTextControl(NLSmartString infoText, bool hasBorder, bool isMultiline)
		{
			IGCStaticTextControl staticTextControl = UIFactory.CreateStaticTextControl();
			staticTextControl.StaticText = infoText;
			staticTextControl.HasBorder = hasBorder;
			staticTextControl.IsMultiLine = isMultiline;
			return staticTextControl;
		}

		/// <summary>
		/// This virtual method allows the task to clean up resources.
		/// </summary>
		protected virtual void OnDestroyPanel()
		{
		}

		/// <summary>
		/// This virtual method allows the task to do data validation.
		/// </summary>
		/// <param name="errorMsg">On return, if valid, the returned value is NULL.
		/// On return, if invalid, the returned value contains the information about the validation error.</param>
		/// <returns>True if the data validation succeeds, False if fails.</returns>
		protected virtual bool OnValidateData(out NLSmartString errorMsg)
		{
			errorMsg = null;
			return true;
		}

		internal virtual void ClearArgs()
		{
		}

		protected internal virtual bool OnBack()
		{
			return true;
		}

		/// <summary>
		/// Invokes subclass's OnValidateData to perform data validation.
		/// </summary>
		/// <returns>True if the data validation succeeds, False if fails.</returns>
		protected bool PerformDataValidation()
		{
			bool bSuccess = false;

			bSuccess = ExecuteDataValidation(true);

			return bSuccess;
		}

		internal bool DoAction()
		{
			bool bSuccess = false;
			bSuccess = OnAction();

			return bSuccess;
		}

		/// <summary>
		/// Posts the OK event onto the main form's message queue.
		/// </summary>
		protected void PostOKEvent()
		{
			UIFactory.Application.MainForm.WinForm.BeginInvoke(new VoidHandler(PostOKEventHelper));
		}

		/// <summary>
		/// The workflow sends itself a posted OK Event to go to the next panel.
		/// </summary>
		private void PostOKEventHelper()
		{
			if (OnPostedOKEvent != null)
			{
				OnPostedOKEvent(this, null);
			}
		}

		/// <summary>
		/// Sends the OK event to the workflow.
		/// </summary>
		protected void SendOKEvent()
		{
			if (OnOKEvent != null)
			{
				OnOKEvent(this, null);
			}
		}

		/// <summary>
		/// Sends the cancel event to the workflow.
		/// </summary>
		protected void SendCancelEvent()
		{
			if (OnCancelEvent != null)
			{
				OnCancelEvent(this, null);
			}
		}

		/// <summary>
		/// Sends the back event to the workflow.
		/// </summary>
		protected void SendBackEvent()
		{
			if (OnBackEvent != null)
			{
				OnBackEvent(this, null);
			}
		}

		protected void PostBackEvent()
		{
			UIFactory.Application.MainForm.WinForm.BeginInvoke(new VoidHandler(SendBackEvent));
		}

		/// <summary>
		/// Overrideable method that get called when the user clicks the OK button.
		/// </summary>
		/// <returns>
		/// true if the workflow should continue, false if the workflow should stay.
		/// </returns>
		protected abstract bool OnAction();


		/// <summary>
		/// Executes the specified sub-workflow.
		/// </summary>
		/// <param name="workflow">The sub-workflow to execute.</param>
		/// <returns>
		/// True if the sub-workflow was executed successfully.  False otherwise.
		/// </returns>
		public bool ExecuteWorkflow(IWorkflow workflow)
		{
			return ExecuteWorkflow(workflow, null);
		}

		/// <summary>
		/// Executes the specified sub-workflow.
		/// </summary>
		/// <param name="workflow">The sub-workflow to execute.</param>
		/// <param name="onWorkflowExecutedCallback">The action to executed after the subworkflow execution is completed.</param>
		/// <returns>
		/// True if the sub-workflow was executed successfully.  False otherwise.
		/// </returns>
		public bool ExecuteWorkflow(IWorkflow workflow, Action onWorkflowExecutedCallback)
		{
			bool success = false;

			if (Pbw == null)
			{
				return false;
			}

			if (SafeInvoker.InvokeRequired)
			{
				return (bool)SafeInvoker.Invoke(
					new ExecuteWorkflowHandler(this.ExecuteWorkflow),
					new object[] { workflow, onWorkflowExecutedCallback });
			}

			// We copy the global feature data only.
			workflow.Args.SetData(BaseWorkflowArgs.Feature_Data, Args.GetData(BaseWorkflowArgs.Feature_Data));

			success = Pbw.ExecuteWorkflow(workflow);
			UIPanel.Reenable();
			if (onWorkflowExecutedCallback != null)
			{
				onWorkflowExecutedCallback();
			}

			RefreshPanelDisplay(true, true);

			if (workflow.Args.UseCount == 0) // We reset it to null because we don't want the tasks after this subworkflow to have access to the data passed to this subworkflow.
				workflow.Args.SetData(BaseWorkflowArgs.Feature_Data, null);

			return success;
		}

		private bool ReplaceGraph(IGCExpandablePanel panel, IGCUIFactory uiFactory, bool bFullRefresh)
		{
			if (IsTaskHidden == true)
			{
				m_bTaskCompleted = true;
				return true;
			}

			if (IsLoggingSuppressed == false)
				Logger.Log(LoggingLevels.Info, GetType().Name + ": ReplaceGraph");
			bool bSuccess = OnCreatePanel(panel, uiFactory);
			m_bPanelCreated = true;

			if (bFullRefresh == false)
				m_bTaskCompleted = false;

			return bSuccess;
		}

		private void DestroyGraph(bool bForceDestroy)
		{
			if (IsTaskHidden == true)
				return;

			if (IsLoggingSuppressed == false)
				Logger.Log(LoggingLevels.Info, GetType().Name + ": DestroyGraph");
			OnDestroyPanel();
			m_bPanelCreated = false;

			if (bForceDestroy == false)
				m_bTaskCompleted = false;
		}

		/// <summary>
		/// This method invokes the OnCreatePanel of the child task to add controls to the workflow panel.
		/// </summary>
		internal void CreateTaskPanel(IGCExpandablePanel oWindow, IGCUIFactory uiFactory)
		{
			UIPanel = oWindow;
			UIFactory = uiFactory;
			UIPanel.ShouldAlwaysOpen = AlwaysOpen;
			ReplaceGraph(UIPanel, UIFactory, false);
		}

		internal void RecreateTaskPanel()
		{
			DestroyGraph(true);
			UIPanel.RemoveAllControls();
			ReplaceGraph(UIPanel, UIFactory, true);
		}

		internal void ChangePanelType()
		{
			ChangePanelType(NextPanelActionType.None);
		}

		internal void ChangePanelType(NextPanelActionType eType)
		{
			if (IsTaskHidden == true)
				return;

			if (GetStatusItemVisibility() == StatusItemVisible.Invisible)
				Pbw.HideStatusItems();
			else
				Pbw.ShowStatusItems();

			if (UIPanel.IsOpenable)
			{
				UIPanel.Activate();
				if (UIPanel.ShouldAlwaysOpen)
					OpenTaskPanel();
				return;
			}

			m_nextPanelActionType = eType;

			if (PreCommand == null)
				UpdateUIState(false);
			else
				StartCommand(PreCommand, OnPreCommandFinished);
		}

		internal void OpenTaskPanel()
		{
			if (IsTaskHidden == true)
				return;

			if (IsActive == false || UIPanel.IsOpenable == false || UIPanel.IsOpened)
				return;

			if (PreCommand == null)
			{
				UpdateUIState(false);
				return;
			}

			UIPanel.Open();
			RefreshPanelDisplay();
			StartCommand(PreCommand, OnPreCommandFinished);
		}

		internal void SwitchPanelType(WorkflowPanelTask nextTask, TaskTransitionType transition, NextPanelActionType nextPanelActionType)
		{
			if (IsTaskHidden == true)
				return;

			if (m_bPanelCreated)
			{
				bool bShowErrorMsg = (IsOpenable == false || IsOpened);

				m_bAcceptingData = true;
				if (ExecuteDataValidation(bShowErrorMsg) == false)
				{
					m_bAcceptingData = false;
					if (bShowErrorMsg == false)
					{
						if (IsActive == false)
							ChangePanelType();
						OpenTaskPanel();
						RefreshPanelDisplay();
					}
					return;
				}

				UIPanel.SetFocusToMainControl();
				m_bAcceptingData = false;
			}

			m_nextTask = nextTask;
			m_nextTaskTransition = transition;
			m_nextPanelActionType = nextPanelActionType;

			if (PostCommand == null)
				FinishTask();
			else
				StartCommand(PostCommand, OnPostCommandFinished);
		}

		internal void CloseTaskPanel()
		{
			if (IsTaskHidden == true)
				return;

			if (IsActive == false || UIPanel.IsOpenable == false || UIPanel.IsOpened == false)
				return;

			UIPanel.Close();

			if (UIPanel.ShouldAlwaysOpen)
			{
				UIPanel.Deactivate();
				return;
			}

			RecreateTaskPanel();
			UIPanel.SetInitialFocus();
		}

		internal void DeactivateTaskPanel()
		{
			if (IsTaskHidden == true)
				return;

			if (IsActive == false)
				return;

			if (UIPanel.IsOpenable && UIPanel.IsOpened)
				CloseTaskPanel();

			UIPanel.Deactivate();
		}

		internal void ResetTaskPanel()
		{
			if (IsTaskHidden == true)
				return;

			if (IsActive)
				DeactivateTaskPanel();

			DestroyGraph(false);
			UIPanel.RemoveAllControls();
		}

		protected virtual void OnUpdateOpenedTaskPanel()
		{
		}

		/// <summary>
		/// Invokes subclass's OnValidateData to perform data validation.
		/// </summary>
		/// <returns>True if the data validation succeeds, False if fails.</returns>
		internal bool ExecuteDataValidation(bool bShowErrorMsg)
		{
			bool bSuccess = false;
			NLSmartString errorMsg = null;
			Control focusControl = null;

			ShouldUpdatePanelErrorStatusIndicator = true;

			try
			{
				try
				{
					ValidationCancellation = new CancellationTokenSource();
					Pbw.StartCutAndFillDisclosureScreen();
					bSuccess = OnValidateData(out errorMsg);
				}
				catch (FormatParseException ex)
				{
					errorMsg = ex.SmartMessage;
					bSuccess = false;
				}
				finally
				{
					ValidationCancellation = null;
					focusControl = Pbw.EndCutAndFillDisclosureScreen();
				}

				if (bSuccess == false && GlobalData.TapObject != null)
				{
					SendCancelEvent();
					return bSuccess;
				}

				if (bSuccess == false && bShowErrorMsg)
				{
					if (errorMsg != null && errorMsg.IsEmpty() == false)
					{
						ShowMessageBox(errorMsg, MessageBoxType.Error);
					}
					if (focusControl != null)
					{
						MoveFocusToControl(focusControl);
						focusControl.Focus();
					}
				}
			}
			catch (OutOfMemoryException)
			{
				throw;
			}
			catch (NullReferenceException)
			{
				throw;
			}
			catch (Exception)
			{
				bSuccess = false;
			}

			ShouldUpdatePanelErrorStatusIndicator = false;

			if (bSuccess)
			{
				UIPanel.IsDataValidated = true;
			}

			return bSuccess;
		}

		private void UpdateUIState(bool afterPreCommand)
		{
			if (PostCommandOnly)
			{
				SwitchPanelType(null, TaskTransitionType.PostCommandOnly, NextPanelActionType.None);
				return;
			}

			if (UIPanel.IsOpenable)
			{
				if (PreCommand == null)
					UIPanel.Open();
				if (afterPreCommand == false)
					OnUpdateOpenedTaskPanel();
			}
			else
			{
				UIPanel.Activate();
			}

			if (TaskPanelOpened != null)
				TaskPanelOpened(this, new TaskPanelOpenedEventArgs(afterPreCommand));

			if (m_nextPanelActionType != NextPanelActionType.None)
				StartAction(m_nextPanelActionType);
		}

		private void OnPreCommandFinished(object sender, EventArgs e)
		{
			PreCommand.CommandFinished -= OnPreCommandFinished;

			if (PreCommand.IsSuccess)
			{
				if (m_onPreCommandSucceededDelegate != null)
					m_onPreCommandSucceededDelegate();
				UpdateUIState(true);
				return;
			}

			m_nextPanelActionType = NextPanelActionType.None;

			if (UIPanel.IsOpenable)
				return;

			if (CommandFailed != null)
				CommandFailed(this, null);
		}

		private void FinishTask()
		{
			bool bSuccess = true;

			if (SkipActionOnFinish == false)
			{
				ExecutionCancellation = new CancellationTokenSource();
				try
				{
					bSuccess = OnAction();
				}
				finally
				{
					ExecutionCancellation = null;
				}
			}

			if (bSuccess)
			{
				m_bTaskCompleted = true;
				DeactivateTaskPanel();

				if (TaskFinished != null)
					TaskFinished(this, null);
			}

			m_nextTask = null;
			m_nextTaskTransition = TaskTransitionType.None;
			m_nextPanelActionType = NextPanelActionType.None;
		}

		private void OnPostCommandFinished(object sender, EventArgs e)
		{
			PostCommand.CommandFinished -= OnPostCommandFinished;

			if (PostCommand.IsSuccess)
			{
				FinishTask();
				return;
			}

			m_nextTask = null;
			m_nextTaskTransition = TaskTransitionType.None;
			m_nextPanelActionType = NextPanelActionType.None;

			if (PostCommandOnly == false)
				return;

			if (CommandFailed != null)
				CommandFailed(this, null);
		}

		internal bool ExecuteTaskWithoutUI(IGCUIFactory uiFactory)
		{
			UIFactory = uiFactory;

			if (IsTaskHidden == true)
				return true;

			if (PostCommand != null)
			{
				PostCommand.StartAndWaitWithoutUI();
				if (PostCommand.IsSuccess == false)
					return false;
			}

			return OnAction();
		}

		/// <summary>
		/// Adds the specified Precommand to the task.  If there is already a precommand, the existing one is discarded.
		/// </summary>
		/// <param name="command">The precommand to execute.</param>
		/// <param name="onPreCommandSucceededDelegate">The action to perform if the precommand is successful.</param>
		protected internal void SetPreCommand(WorkflowCommand command, Action onPreCommandSucceededDelegate)
		{
			if (command == null)
				return;

			if (PostCommandOnly)
				return;

			PreCommand = command;
			m_onPreCommandSucceededDelegate = onPreCommandSucceededDelegate;
		}

		/// <summary>
		/// Adds the specified Precommand to the task.  If there is already a precommand, the existing one is discarded.
		/// </summary>
		/// <param name="command">The precommand to execute.</param>
		protected internal void SetPreCommand(WorkflowCommand command)
		{
			SetPreCommand(command, null);
		}

		protected internal void SetPreCommands(Action onPreCommandSucceededDelegate, params WorkflowCommand[] commands)
		{
			if (commands == null)
				return;
			SetPreCommand(new MultiWorkflowCommand(this, commands), onPreCommandSucceededDelegate);
		}

		/// <summary>
		/// Adds the specified PostCommand to the task.  If there is already a postcommand, the existing one is discarded.
		/// </summary>
		/// <param name="command">
		/// The postcommand to execute.
		/// </param>
		protected internal void SetPostCommand(WorkflowCommand command)
		{
			if (command == null)
				return;
			PostCommand = command;
		}

		protected internal void SetPostCommands(params WorkflowCommand[] commands)
		{
			if (commands == null)
				return;
			SetPostCommand(new MultiWorkflowCommand(this, commands));
		}

		private void StartCommand(WorkflowCommand command, EventHandler onCommandFinished)
		{
			if (command == null)
				return;

			command.CommandFinished += onCommandFinished;
			command.Start();
		}

		/// <summary>
		/// Executes the given command.
		/// </summary>
		public void RunCommandUntilFinish(WorkflowCommand command)
		{
			command.Start();
		}

		/// <summary>
		/// Wrapper function around the WorkflowCommand class.
		/// The given command is started and the callback is invoked when the command has finished.
		/// </summary>
		/// <param name="command">The command to start.</param>
		/// <param name="callback">The action to take after the command is executed.</param>
		protected void RunCommandUntilFinish(WorkflowCommand command, Action callback)
		{
			EventHandler eventHdlr = delegate(object a, EventArgs b) {
				callback();
			};

			command.CommandFinished += eventHdlr;
			command.Start();
		}

		/// <summary>
		/// Wrapper function around the WorkflowCommand class.
		/// The given command will be run without the progress bar.
		/// </summary>
		/// <param name="command">The command to run.</param>
		protected void RunCommandUntilFinishWithoutUI(WorkflowCommand command)
		{
			command.StartAndWaitWithoutUI();
		}

		/// <summary>
		/// Sets the Param value.
		/// </summary>
		/// <param name="param">This param is good only for the lifetime of the object that returns it.</param>
		/// <param name="value">Param value.</param>
		protected void SetParamValue(Param param, NLSmartString value)
		{
			((BaseWorkflowArgs)m_workflowArgs).SetParamText(param, value);
		}

		/// <summary>
		/// Sets the fixed text value as the Param value.
		/// </summary>
		/// <param name="param">This param is good only for the lifetime of the object that returns it.</param>
		/// <param name="fixedTextValue">The string value to be set as Param.</param>
		protected void SetParamFixedTextValue(Param param, String fixedTextValue)
		{
			SetParamValue(param, NLSmartString.FromFixedText(fixedTextValue));
		}

		/// <summary>
		/// Sets the bool value as the Param value.
		/// </summary>
		/// <param name="param">This param is good only for the lifetime of the object that returns it.</param>
		/// <param name="value">The numerical value to be set as Param.</param>
		protected void SetParamBoolValue(Param param, bool value)
		{
			SetParamValue(param, NLSmartString.FromFixedText(value.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Sets the int value as the Param value.
		/// </summary>
		/// <param name="param">This param is good only for the lifetime of the object that returns it.</param>
		/// <param name="value">The numerical value to be set as Param.</param>
		protected void SetParamIntValue(Param param, int value)
		{
			SetParamValue(param, NLSmartString.From(value));
		}

		/// <summary>
		/// Sets the double value as the Param value.
		/// </summary>
		/// <param name="param">This param is good only for the lifetime of the object that returns it.</param>
		/// <param name="value">The numerical value to be set as Param.</param>
		protected void SetParamDoubleValue(Param param, double value)
		{
			SetParamValue(param, NLSmartString.From(value));
		}

		/// <summary>
		/// Sets the guid value as the Param value.
		/// </summary>
		/// <param name="param">This param is good only for the lifetime of the object that returns it.</param>
		/// <param name="guid">The guid value to be set as Param.</param>
		protected void SetParamGuidValue(Param param, Guid guid)
		{
			SetParamValue(param, NLSmartString.FromFixedText(guid.ToString()));
		}

		/// <summary>
		/// Resets the Param value.
		/// </summary>
		/// <param name="param">This param is good only for the lifetime of the object that returns it.</param>
		protected void ResetParamValue(Param param)
		{
			((BaseWorkflowArgs)m_workflowArgs).ClearParam(param);
		}

		protected void WriteSettings(Param param)
		{
			((BaseWorkflowArgs)m_workflowArgs).ApplyParam(param);
		}

		/// <summary>
		/// Sets the Param value of type int.
		/// </summary>
		/// <param name="param">The param to set its value.</param>
		/// <param name="value">The value to set to the param.</param>
		protected void SetIntParamValue(IntParam param, int value)
		{
			((BaseWorkflowArgs)m_workflowArgs).SetParamValue(param, value);
		}

		/// <summary>
		/// Sets the Param value of type double.
		/// </summary>
		/// <param name="param">The param to set its value.</param>
		/// <param name="value">The value to set to the param.</param>
		protected void SetDoubleParamValue(DoubleParam param, double value)
		{
			((BaseWorkflowArgs)m_workflowArgs).SetParamValue(param, value);
		}

		/// <summary>
		/// Sets the Param value of type bool.
		/// </summary>
		/// <param name="param">The param to set its value.</param>
		/// <param name="value">The value to set to the param.</param>
		protected void SetBoolParamValue(BoolParam param, bool value)
		{
			((BaseWorkflowArgs)m_workflowArgs).SetParamValue(param, value);
		}

		/// <summary>
		/// Gets the data object associated with the specified data object name from the
		/// given data object container (Feature Data).
		/// </summary>
		/// <param name="dataName">The data object name of the interested data object</param>
		/// <returns>The data object of the associated data object name.</returns>
		protected object GetData(string dataName)
		{
			object obj = ((BaseWorkflowArgs)m_workflowArgs).GetData(dataName, DataAccess.Internal);
			return obj;
		}

		/// <summary>
		/// Associates the data object name with the given data object in the
		/// given data object container (Feature Data).
		/// </summary>
		/// <param name="dataName">The data object name of the interested data object</param>
		/// <param name="dataObj">The data object of the associated data object name</param>
		/// <returns>The old data object if it was replaced; otherwise return null.</returns>
		protected object SetData(string dataName, object dataObj)
		{
			object obj = ((BaseWorkflowArgs)m_workflowArgs).GetData(dataName, DataAccess.Internal);
			return ((BaseWorkflowArgs)m_workflowArgs).SetData(dataName, dataObj, DataAccess.Internal) ? obj : null;
		}

		/// <summary>
		/// Enables the panel refresh.
		/// </summary>
		/// <param name="bEnabled">True to enable the refresh, False to turn off the refresh.</param>
		protected void EnableRefresh(bool bEnabled)
		{
			m_bRefreshEnabled = bEnabled;
		}

		/// <summary>
		/// Shows the error message on the workflow panel.
		/// </summary>
		/// <param name="errorText"></param>
		/// <returns></returns>
		protected internal MessageBoxResultType ShowErrorMessage(NLSmartString errorText)
		{
			return ShowMessageBox(errorText, MessageBoxType.Error);
		}

		/// <summary>
		/// Shows the information message on the workflow panel.
		/// </summary>
		/// <param name="infoText"></param>
		/// <returns></returns>
		protected internal MessageBoxResultType ShowInfoMessage(NLSmartString infoText)
		{
			return ShowMessageBox(infoText, MessageBoxType.Info);
		}

		/// <summary>
		/// Shows the yes no confirmation message.
		/// </summary>
		/// <param name="infoText"></param>
		/// <returns></returns>
		protected internal MessageBoxResultType ShowYesNoMessage(NLSmartString infoText)
		{
			return ShowYesNoMessage(infoText, SCS900Strings.Btn_Yes, SCS900Strings.Btn_No);
		}

		/// <summary>
		/// Shows the yes no confirmation message.
		/// </summary>
		/// <param name="infoText"></param>
		/// <param name="yesText"></param>
		/// <param name="noText"></param>
		/// <returns></returns>
		protected internal MessageBoxResultType ShowYesNoMessage(NLSmartString infoText, NLSmartString yesText, NLSmartString noText)
		{
			return ShowMessageBox(infoText, MessageBoxType.YesNoPrompt, NLSmartString.Empty, yesText, noText);
		}

		/// <summary>
		/// Shows a message box on the workflow panel.
		/// </summary>
		/// <param name="titleText"></param>
		/// <param name="statusText"></param>
		/// <param name="eType"></param>
		/// <returns></returns>
		protected internal MessageBoxResultType ShowMessageBox(NLSmartString titleText, NLSmartString statusText, MessageBoxType eType)
		{
			if (UIFactory == null)
				return MessageBoxResultType.Cancel;
			return UIFactory.ShowMessageBox(titleText, statusText, eType);
		}

		/// <summary>
		/// Shows a message box without a callback after the message box has closed.
		/// </summary>
		/// <param name="statusText"></param>
		/// <param name="eType"></param>
		/// <returns></returns>
		protected internal MessageBoxResultType ShowMessageBox(NLSmartString statusText, MessageBoxType eType)
		{
			if (UIFactory == null)
				return MessageBoxResultType.Cancel;
			return UIFactory.ShowMessageBox(statusText, eType);
		}

		/// <summary>
		/// Shows a floating message box that does not close on Ok or Cancel action
		/// </summary>
		/// <param name="statusText"></param>
		/// <returns></returns>
		protected IFloatingMessageBox ShowFloatingMessageBox(NLSmartString statusText)
		{
			if (UIFactory == null)
				return null;
			return UIFactory.ShowFloatingMessageBox(statusText);
		}

		/// <summary>
		/// Shows a message box without a callback after the message box has closed.
		/// </summary>
		/// <param name="statusText"></param>
		/// <param name="eType"></param>
		/// <param name="cancelText"></param>
		/// <returns></returns>
		protected internal MessageBoxResultType ShowMessageBox(NLSmartString statusText, MessageBoxType eType, NLSmartString cancelText)
		{
			if (UIFactory == null)
				return MessageBoxResultType.Cancel;
			return UIFactory.ShowMessageBox(statusText, eType, cancelText);
		}

		/// <summary>
		/// Shows a message box without a callback after the message box has closed.
		/// </summary>
		/// <param name="statusText"></param>
		/// <param name="eType"></param>
		/// <param name="cancelText"></param>
		/// <param name="yesText"></param>
		/// <param name="noText"></param>
		/// <returns></returns>
		protected internal MessageBoxResultType ShowMessageBox(NLSmartString statusText, MessageBoxType eType, NLSmartString cancelText, NLSmartString yesText, NLSmartString noText)
		{
			if (UIFactory == null)
				return MessageBoxResultType.Cancel;
			return UIFactory.ShowMessageBox(statusText, eType, cancelText, yesText, noText);
		}

		/// <summary>
		/// Create a wait message box with a cancel button.
		/// </summary>
		/// <param name="waitInfoText"></param>
		/// <param name="cancelText"></param>
		/// <param name="cancelCallback"></param>
		/// <returns></returns>
		protected internal IProgressDialog CreateWaitMessageBox(NLSmartString waitInfoText,
			 NLSmartString cancelText, CancelCallback cancelCallback)
		{
			if (UIFactory == null)
				return null;
			return UIFactory.CreateWaitMessageBox(waitInfoText, cancelText, cancelCallback);
		}

		/// <summary>
		/// Hide the currently displayed message box.
		/// It is important that this method is called for wait message box after the work is completed.
		/// </summary>
		protected internal void HideMessageBox()
		{
			if (UIFactory == null)
				return;
			UIFactory.HideMessageBox();
		}

		/// <summary>
		/// Triggers the workflow panel to refresh display.
		/// </summary>
		/// <param name="bKeepVScrollValue">True if the displays that can scoll remains at the current scroll position. False otherwise</param>
		protected internal void RefreshPanelDisplay(bool bKeepVScrollValue)
		{
			RefreshPanelDisplay(bKeepVScrollValue, false);
		}

		/// <summary>
		/// Triggers the workflow panel to refresh display.
		/// </summary>
		/// <param name="bKeepVScrollValue">True if the displays that can scoll remains at the current scroll position. False otherwise</param>
		/// <param name="treatAsFirstRefreshDisplay">True to refresh the layout, False otherwise</param>
		protected internal void RefreshPanelDisplay(bool bKeepVScrollValue, bool treatAsFirstRefreshDisplay)
		{
			if (Pbw == null)
			{
				return;
			}
			Pbw.FlushDisplayForm(false, bKeepVScrollValue, treatAsFirstRefreshDisplay);
		}

		/// <summary>Triggers the workflow panel to refresh display.
		/// </summary>
		protected internal void RefreshPanelDisplay()
		{
			if (Pbw == null)
			{
				return;
			}
			Pbw.DisplayForm(false, false);
		}

		/// <summary>Triggers the workflow panel to refresh function buttons.
		/// </summary>
		protected internal void RefreshPanelButtons()
		{
			if (Pbw == null)
			{
				return;
			}
			Pbw.DisplayForm(true, true);
		}

		protected void ScrollToBottom()
		{
			Pbw.ScrollToBottomCutAndFillDisclosureScreen();
		}

		private void MoveFocusToControl(Control focusControl)
		{
			Pbw.ScrollToControl(focusControl);
		}

		/// <summary>
		/// Starts the specified next panel action on the task panel.
		/// </summary>
		/// <param name="eType">The next panel action to start.</param>
		public void StartAction(NextPanelActionType eType)
		{
			UIPanel.StartAction(eType);
		}

		/// <summary>
		/// Resets the workflow actions so that the workflow switches to the specified task type.
		/// </summary>
		/// <param name="taskType">The task type to switch to.</param>
		internal void SwitchToTask(Type taskType)
		{
			Pbw.NextTask(taskType);
		}

		protected void ActivateLeftBarButton(UIBitmapButton iconButtonType)
		{
			Pbw.ActivateFlatUiBarButton(iconButtonType);
		}

		/// <summary>
		/// Obtains the list of help icons.
		/// </summary>
		/// <returns>The help icon list.</returns>
		protected virtual EntryItemList<NLSmartBitmap> GetHelpIconList()
		{
			return Pbw.GetUIMenuButtonBitmapsImplementation();
		}

		/// <summary>
		/// Performs an action in the foreground with an option of indicating that the
		/// action may take a while such that a wait message box will be shown in the middle
		/// of the performance.
		/// </summary>
		/// <param name="action">The action to perform on the action runner</param>
		/// <param name="waitMessage">The message to display when wait message box is shown</param>
		/// <param name="bUseTimer">True if the command is started by a short timer.
		/// False if the command is started immediately.</param>
		protected internal void PerformCommandAction(CommandActionHandler action, NLSmartString waitMessage, bool bUseTimer)
		{
			ActionSynchronousCommand syncCommand = new ActionSynchronousCommand(this, action, waitMessage);
			if (bUseTimer)
			{
				m_showWaitDialogTimer = new System.Windows.Forms.Timer();
				m_showWaitDialogTimer.Tick += delegate
				{
					if (m_showWaitDialogTimer == null)
					{
						return;
					}

					// stop the timer first (so that it won't go off twice).
					m_showWaitDialogTimer.Enabled = false;
					m_showWaitDialogTimer.Dispose();
					m_showWaitDialogTimer = null;

					RunCommandUntilFinish(syncCommand);
				};

				m_showWaitDialogTimer.Interval = SHOW_WAIT_DIALOG_DELAY;
				m_showWaitDialogTimer.Enabled = true;
			}
			else
			{
				RunCommandUntilFinish(syncCommand);
			}
		}


		/// <summary>
		/// Performs an action in the foreground, optionally as a command with a
		/// progress bar.
		/// </summary>
		/// <param name="action">The action to perform on the action runner with progress bar</param>
		/// <param name="showProgressBar">True if the progress bar is shown, False otherwise.</param>
		public void PerformAction(Action action, bool showProgressBar)
		{
			if (showProgressBar == false)
			{
				action();
			}
			else
			{
				CommandActionHandler handler = delegate(WorkflowCommand a) {
					action();
				};
				ActionAsynchronousCommand cmd = new ActionAsynchronousCommand(this, handler, SCS900Strings.Wait_PleaseWait);
				RunCommandUntilFinish(cmd);
			}
		}
	}
}
