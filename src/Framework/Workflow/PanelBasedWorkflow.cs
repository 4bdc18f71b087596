/*
 * PanelBasedWorkflow holds the state behind a panel-driven workflow dialog: the shared args,
 * toolbar and button bindings, button labels and visibility flags, task and message lists, and two
 * stage schedulers. The constructor hands the args to a status scheduler and a primary scheduler,
 * then lets a subclass attach an initial command to the first and a final command to the second.
 * The protected Show and Move methods only record flags. Their internal counterparts act on the
 * dialog directly, and only once isUsingOwnerHandle is set. Virtual hooks return neutral defaults
 * (true, false, null, empty or nothing) so a subclass overrides only what it needs.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    public abstract partial class PanelBasedWorkflow : IWorkflow
    {
        #region Private Member Data
        /// <summary>
        /// The one args instance is shared with both schedulers and returned by both Results and
        /// Args, so changes made through either property are seen by the schedulers too.
        /// </summary>
        private IWorkflowArgs args = null;

        /// <summary>
        /// Has no initializer, so it stays null until assigned; DisplayedMenus_Button returns this
        /// list itself, not a copy.
        /// </summary>
        private List<IToolbar> menus_forFKeys;
        private List<IToolbar> menus_forSKeys;
        /// <summary>
        /// When this is null, GetUIMenuButtonBitmapsImplementation returns null without looking at
        /// the soft-key entries.
        /// </summary>
        private EntryItemList<IGCBitmapButtonControl> bindingEntries_Auto;
        private Dictionary<Type, IGCBitmapButtonControl> bindingEntries_Manual;
        /// <summary>
        /// Optional: when null, GetUIMenuButtonBitmapsImplementation skips it and returns only the
        /// auto-bound entries.
        /// </summary>
        private EntryItemList<IGCBitmapButtonControl> bindingEntries_SKeys;

        private bool shouldClearCurrentStatusBar = false;

        private bool isUsingOwnerHandle = false;

        private IGCUIFactory m_UIFactory = null;
        private IGCForm workerForm;
        private IGCWorkflowDialog m_WorkflowDialog = null;
        private ISafeInvoker safeInvoker = null;
        /// <summary>
        /// okText, cancelText and backText are kept apart from the m_*ButtonText fields below; the
        /// Set*ButtonText methods change only the latter.
        /// </summary>
        private NLSmartString okText = SCS900Strings.Btn_OK;
        private NLSmartString cancelText = SCS900Strings.Btn_Cancel;
        private NLSmartString backText = SCS900Strings.Btn_Back;
        /// <summary>
        /// These three lists start empty rather than null, so code can enumerate them without a
        /// null check.
        /// </summary>
        private List<WorkflowPanelTask> tasks = new List<WorkflowPanelTask>();
        private List<WorkflowBoxItem> presentations = new List<WorkflowBoxItem>();
        private List<PanelBoxItem> messages = new List<PanelBoxItem>();
        private Timer messageTimer = null;
        private StatusStageSchedular statusSchedular = null;
        private PrimaryStageSchedular primaryStageSchedular = null;
        private bool isNextPreviousScheduled = false;
        private bool isBackTransitionEnabled = false;
        private List<WorkflowPanelTask> options;
        private GetTabViewFirstTaskDelegate mf_GetTabViewFirstTaskDelegate = null;
        private WorkflowPanelTask m_SelectedOption = null;
        /// <summary>
        /// Defaults to Accept rather than OK; SetActionButtonText replaces it.
        /// </summary>
        private NLSmartString m_OkButtonText = SCS900Strings.Btn_Accept;
        private NLSmartString m_CancelButtonText = SCS900Strings.Btn_Cancel;
        private NLSmartString m_BackButtonText = SCS900Strings.Btn_Back;
        /// <summary>
        /// These four flags are written by ShowCancelButton, ShowOkButton, ShowBackButton and
        /// MoveBackButton; setting one does not touch the dialog itself.
        /// </summary>
        private bool ShouldShowCancelButton = true;
        private bool ShouldShowOKButton = true;
        private bool ShouldShowBackButton = false;
        private bool ShouldShowBackButtonInCenter = false;
        private List<IGCStatusBarItem> m_StatusBarCaptions;
        private bool m_ShouldShowPreLoadDialog = false;
        private bool m_ShouldAllTasksOpenable = false;
        private bool m_ShouldAllowQuickAccept = false;

        /// <summary>
        /// Static, so the value is shared by every workflow instance; setting UseLevel on one
        /// changes it for all.
        /// </summary>
        protected static int m_UseLevel = 0;
        private IApplicationLogger m_Logger;
        private bool m_InitialTaskChosen = false;

        /// <summary>
        /// Result of the last run: true when the workflow was accepted.
        /// </summary>
        private bool bnk = false;
        /// <summary>
        /// Raised while a request to go to the next panel is being processed.
        /// </summary>
        private bool bnl = false;
        /// <summary>
        /// Raised while the title and buttons of the dialog are being updated.
        /// </summary>
        private bool bzy = false;
        private bool m_isDisposed = false;
        /// <summary>
        /// While true, the UI factory handlers ignore their events.
        /// </summary>
        private bool EventsSuspended = false;
        #endregion

        #region Construction
        /// <summary>
        /// Virtual OnCreate* hooks are called from this constructor, so a subclass override runs
        /// before the subclass constructor body and must not rely on fields that body sets.
        /// </summary>
        public PanelBasedWorkflow(IWorkflowArgs args)
        {
            this.args = args;
            statusSchedular = new StatusStageSchedular(args);
            primaryStageSchedular = new PrimaryStageSchedular(args);

            // The status scheduler is passed as the task to build work on; a null result leaves it
            // with no post command.
            WorkflowCommand initialCommand = OnCreateInitialCommand(statusSchedular);
            if (initialCommand != null)
                statusSchedular.SetPostCommand(initialCommand);

            // Built after the initial command, on the primary scheduler; null again means no post
            // command is set.
            WorkflowCommand finalCommand = OnCreateFinalCommand(primaryStageSchedular);
            if (finalCommand != null)
                primaryStageSchedular.SetPostCommand(finalCommand);
        }
        #endregion

        #region Public Properties
        public abstract NLSmartString WorkflowName
        {
            get;
        }

        protected abstract void OnRightfunctionKey(object sender, EventArgs args);

        /// <summary>
        /// Empty by default; subclasses override to supply a caption.
        /// </summary>
        public virtual NLSmartString HideUICaption
        {
            get { return NLSmartString.Empty; }
        }

        public bool ShouldShowPreLoadDialog
        {
            get { return m_ShouldShowPreLoadDialog; }
            set { m_ShouldShowPreLoadDialog = value; }
        }

        public virtual bool ShouldHandleAfterWorkflowAccepted
        {
            get { return false; }
        }

        /// <summary>
        /// Returns the same object as Args; the run's results are read from the args it was built
        /// with.
        /// </summary>
        public IWorkflowArgs Results
        {
            get { return this.args; }
        }

        public IWorkflowArgs Args
        {
            get { return this.args; }
        }

        public IGCUIFactory GetUIFactory()
        {
            return m_UIFactory;
        }

        internal IEnumerable<IToolbar> DisplayedMenus_Button
        {
            get { return this.menus_forFKeys; }
        }

        internal IEnumerable<IToolbar> DisplayedMenus_Softkey
        {
            get { return this.menus_forSKeys; }
        }

        internal EntryItemList<IGCBitmapButtonControl> AutoBindedControls
        {
            get { return this.bindingEntries_Auto; }
        }

        /// <summary>
        /// Builds a list of image, name and button type for each bound control, auto-bound entries
        /// first and then soft-key entries. An entry whose second value is UIBitmapButton.None is
        /// reported as None even if its control has another ButtonType. For example, an entry with
        /// values [x, None] yields None, while an entry with one value yields control.ButtonType.
        /// </summary>
        internal EntryItemList<NLSmartBitmap> GetUIMenuButtonBitmapsImplementation()
        {
            if (this.bindingEntries_Auto == null)
                return null;

            EntryItemList<NLSmartBitmap> returnValue = new EntryItemList<NLSmartBitmap>(1);

            for (int i = 0; i < this.bindingEntries_Auto.Count; i++)
            {
                EntryItem<IGCBitmapButtonControl> entry = this.bindingEntries_Auto.GetByIndex(i);
                IGCBitmapButtonControl control = entry.Key;
                NLSmartString name = entry.ToSmartString();

                // The Count > 1 test guards the Values[1] access; entries with a single value fall
                // to the else branch.
                if (entry.Values.Count > 1 &&
                    ((UIBitmapButton)entry.Values[1]) == UIBitmapButton.None)
                    returnValue.Add(control.Image, name, UIBitmapButton.None);
                else
                    returnValue.Add(control.Image, name, control.ButtonType);
            }

            if (this.bindingEntries_SKeys != null)
            {
                for (int i = 0; i < this.bindingEntries_SKeys.Count; i++)
                {
                    EntryItem<IGCBitmapButtonControl> entry = this.bindingEntries_SKeys.GetByIndex(i);
                    IGCBitmapButtonControl control = entry.Key;
                    NLSmartString name = entry.ToSmartString();

                    // Same rule as the auto-bound loop, applied to soft-key entries.
                    if (entry.Values.Count > 1 &&
                        ((UIBitmapButton)entry.Values[1]) == UIBitmapButton.None)
                        returnValue.Add(control.Image, name, UIBitmapButton.None);
                    else
                        returnValue.Add(control.Image, name, control.ButtonType);
                }
            }
            return returnValue;
        }

        internal IDictionary<Type, IGCBitmapButtonControl> ManualBindedControls
        {
            get { return this.bindingEntries_Manual; }
        }

        /// <summary>
        /// Reads and writes the static m_UseLevel, not per-instance state.
        /// </summary>
        public int UseLevel { get { return m_UseLevel; } set { m_UseLevel = value; } }

        protected bool ShouldAllTasksOpenable
        {
            get { return m_ShouldAllTasksOpenable; }
            set { m_ShouldAllTasksOpenable = value; }
        }

        protected internal IApplicationLogger Logger
        {
            get { return m_Logger; }
            private set { m_Logger = value; }
        }

        private bool InitialTaskChosen
        {
            get { return m_InitialTaskChosen; }
            set { m_InitialTaskChosen = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Changes the OK/accept label held in m_OkButtonText, not okText.
        /// </summary>
        public void SetActionButtonText(NLSmartString text)
        {
            m_OkButtonText = text;
        }

        public void SetCancelButtonText(NLSmartString text)
        {
            m_CancelButtonText = text;
        }

        public void SetBackButtonText(NLSmartString text)
        {
            m_BackButtonText = text;
        }
        #endregion

        #region Show/Hide Buttons
        /// <summary>
        /// Only records the wish; the dialog is changed by ShowCancelButtonInternal.
        /// </summary>
        protected void ShowCancelButton(bool bShow)
        {
            ShouldShowCancelButton = bShow;
        }

        protected internal bool ShouldAllowQuickAccept
        {
            get { return m_ShouldAllowQuickAccept; }
        }

        /// <summary>
        /// True by default; subclasses override to return false.
        /// </summary>
        protected virtual bool ShouldAlwaysCreateNewDialogForWorkflow
        {
            get { return true; }
        }

        /// <summary>
        /// Does nothing unless isUsingOwnerHandle is set, and then requires m_WorkflowDialog to be
        /// a non-null IGCFlowLayoutDialog. The label is set only when showing, so hiding keeps the
        /// previous text.
        /// </summary>
        internal void ShowCancelButtonInternal(bool bShow, NLSmartString label)
        {
            if (isUsingOwnerHandle)
            {
                if (bShow)
                    ((IGCFlowLayoutDialog)m_WorkflowDialog).SetCancelButtonText(label);
                ((IGCFlowLayoutDialog)m_WorkflowDialog).ShowCancelButton(bShow);
            }
        }

        protected void ShowOkButton(bool bShow)
        {
            ShouldShowOKButton = bShow;
        }

        /// <summary>
        /// Same guard and rule as ShowCancelButtonInternal, for the OK button.
        /// </summary>
        internal void ShowOkButtonInternal(bool bShow, NLSmartString label)
        {
            if (isUsingOwnerHandle)
            {
                if (bShow)
                    ((IGCFlowLayoutDialog)m_WorkflowDialog).SetOkButtonText(label);
                ((IGCFlowLayoutDialog)m_WorkflowDialog).ShowOkButton(bShow);
            }
        }

        protected void ShowBackButton(bool bShow)
        {
            ShouldShowBackButton = bShow;
        }

        /// <summary>
        /// Same guard and rule again, for the back button.
        /// </summary>
        internal void ShowBackButtonInternal(bool bShow, NLSmartString label)
        {
            if (isUsingOwnerHandle)
            {
                if (bShow)
                    ((IGCFlowLayoutDialog)m_WorkflowDialog).SetBackButtonText(label);
                ((IGCFlowLayoutDialog)m_WorkflowDialog).ShowBackButton(bShow);
            }
        }

        /// <summary>
        /// The flag asks for the back button to sit in the centre; MoveBackButtonInternal applies
        /// it to the dialog.
        /// </summary>
        protected void MoveBackButton(bool bShow)
        {
            ShouldShowBackButtonInCenter = bShow;
        }

        /// <summary>
        /// Ignored unless isUsingOwnerHandle is set; no label is involved here.
        /// </summary>
        internal void MoveBackButtonInternal(bool bShow)
        {
            if (isUsingOwnerHandle)
                ((IGCFlowLayoutDialog)m_WorkflowDialog).MoveBackButton(bShow);
        }

        /// <summary>
        /// Write-only; silently ignored while no dialog exists, and the dialog must implement
        /// IGCForm.
        /// </summary>
        protected internal bool ForceKeyboardDisplay
        {
            set { if (m_WorkflowDialog != null) ((IGCForm)m_WorkflowDialog).ForceKeyboardDisplay = value; }
        }
        #endregion

        #region Unknown Functions
        public virtual bool IsTransparentWindow
        {
            get { return false; }
        }

        /// <summary>
        /// Plain backing field with no validation; null is allowed and is the default.
        /// </summary>
        NLSmartBitmap background = null;
        public NLSmartBitmap Background
        {
            get { return background; }
            set { background = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Called when the user has canceled out of a workflow.  This optionally provides
        /// a way for the workflow consumer to do cleanup when the workflow is canceled.
        /// </summary>
        protected virtual bool OnWorkflowCancel()
        {
            return true;
        }

        /// <summary>
        /// Called when the user has accepted the workflow.  This optionally provides a way
        /// for the workflow consumer to do any work when the workflow is accepted.
        /// </summary>
        protected virtual bool OnWorkflowAccept()
        {
            return true;
        }

        protected virtual void AfterWorkflowAccepted()
        {
            return;
        }

        /// <summary>
        /// Default returns true; subclasses override it to add their own initialisation.
        /// </summary>
        protected virtual bool OnInit()
        {
            return true;
        }

        protected virtual void OnCleanUp()
        {
            return;
        }

        /// <summary>
        /// Called by a map task with top controls once it has restored the left toolbars, so the
        /// workflow can start watching what it needs.
        /// </summary>
        protected internal virtual void InitBasketMonitor()
        {
            return;
        }

        /// <summary>
        /// Creates the status items associated with this workflow.  Return null
        /// when no status items should appear on the screen.
        /// </summary>
        protected virtual List<IWorkflowStatusItem> CreateStatusItems()
        {
            // Null is the documented way to say no status items should appear.
            return null;
        }

        protected virtual void AfterSetupStatusItems()
        {
            return;
        }
        #endregion

        #region Workflow Command Handling
        /// <summary>
        /// Readonly fixes the list reference only; items can still be added or removed. It is kept
        /// apart from m_StatusBarCaptions.
        /// </summary>
        readonly List<IGCStatusBarItem> m_StatusBarItems = new List<IGCStatusBarItem>();
        /// <summary>
        /// Called when a workflow is created to give the workflow
        /// the opertunity to do some initial work.
        /// </summary>
        /// <param name="task">The task to use for allocation of work.</param>
        protected virtual WorkflowCommand OnCreateInitialCommand(WorkflowPanelTask task)
        {
            // Returning null here makes the constructor skip SetPostCommand on the status
            // scheduler.
            return null;
        }

        /// <summary>
        /// Called when a workflow is created to give the user a chance to
        /// provide the final work that is specific to the workflow.
        /// </summary>
        /// <param name="task">The task to use for allocation of work.</param>
        protected virtual WorkflowCommand OnCreateFinalCommand(WorkflowPanelTask task)
        {
            // Returning null here makes the constructor skip SetPostCommand on the primary
            // scheduler.
            return null;
        }
        #endregion
    }
}
