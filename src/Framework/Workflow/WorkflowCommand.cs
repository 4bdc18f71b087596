/*
 * Base class for one unit of work run by a WorkflowPanelTask. The command keeps that task for its
 * whole life and reaches the logger, the workflow arguments, the UI factory and the message boxes
 * through it. Start logs, calls Init, marks the command running and hands off to StartWithUI,
 * which derived classes implement along with the cancellation and result state. While the command
 * runs, a derived class can open a wait dialog with ShowWaitMessageBox, feed it with the Update
 * and ShowProgressBar helpers and close it with CloseProgressDialog. Listeners learn of
 * cancellation through Cancelled and of the end of the run through CommandFinished.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    public abstract class WorkflowCommand
    {
        /// <summary>
        /// Assigned by ShowWaitMessageBox and cleared by CloseProgressDialog. A null value means no
        /// wait dialog is open, and every helper that uses it then does nothing.
        /// </summary>
        private IProgressDialog progressDialog;
        private readonly WorkflowPanelTask task;
        /// <summary>
        /// Backing delegate for the Cancelled event, whose accessors lock this instance while they
        /// combine or remove handlers.
        /// </summary>
        private System.EventHandler cancelledHandlers;

        internal IProgressDialog ProgressDialog
        {
            get
            {
                return progressDialog;
            }
        }

        /// <summary>
        /// Ends and disposes the dialog if one is open, then clears the field either way. Later
        /// Update calls become no-ops, and a second call has no effect.
        /// </summary>
        internal void CloseProgressDialog()
        {
            if (progressDialog != null)
            {
                progressDialog.EndAndDispose();
            }
            progressDialog = null;
        }

        /// <summary>
        /// Upper bound, in milliseconds, for the polling loop in WaitAndStart.
        /// </summary>
        private int DelayedStartTimeout
        {
            get
            {
                return 3000;
            }
        }

        protected virtual NLSmartString InitMsg
        {
            get
            {
                return SCS900Strings.Wait_PleaseWait;
            }
        }

        protected virtual bool ShouldDelayStart
        {
            get
            {
                return false;
            }
        }

        public virtual bool HideCancelButton
        {
            get
            {
                return false;
            }
        }

        public virtual bool CanExecute
        {
            get
            {
                return true;
            }
        }

        protected IApplicationLogger Logger
        {
            get
            {
                return task.Logger;
            }
        }

        public WorkflowPanelTask Task
        {
            get
            {
                return task;
            }
        }

        public IWorkflowArgs Args
        {
            get
            {
                return task.Args;
            }
        }

        protected internal bool ShouldAllowQuickAccept
        {
            get
            {
                return task.ShouldAllowQuickAccept;
            }
        }

        /// <summary>
        /// IsRunning is abstract, so this assignment runs the derived override before the derived
        /// constructor body has run.
        /// </summary>
        public WorkflowCommand(WorkflowPanelTask task)
        {
            this.task = task;
            IsRunning = false;
            progressDialog = null;
        }

        /// <summary>
        /// Calls the subscribed handlers with a null sender and null arguments, so handlers cannot
        /// rely on either. With no subscribers it returns without effect.
        /// </summary>
        internal void OnCancelled()
        {
            if (cancelledHandlers == null)
            {
                return;
            }
            cancelledHandlers(null, null);
        }

        /// <summary>
        /// Each parameter setter casts Args to BaseWorkflowArgs. An Args object of any other
        /// IWorkflowArgs type makes these setters throw InvalidCastException.
        /// </summary>
        protected void SetParamValue(Param param, NLSmartString value)
        {
            ((BaseWorkflowArgs)task.Args).SetParamText(param, value);
        }

        protected void ResetParamValue(Param param)
        {
            ((BaseWorkflowArgs)task.Args).ClearParam(param);
        }

        protected void SetIntParamValue(IntParam param, int value)
        {
            ((BaseWorkflowArgs)task.Args).SetParamValue(param, value);
        }

        protected void SetDoubleParamValue(DoubleParam param, double value)
        {
            ((BaseWorkflowArgs)task.Args).SetParamValue(param, value);
        }

        protected void SetBoolParamValue(BoolParam param, bool value)
        {
            ((BaseWorkflowArgs)task.Args).SetParamValue(param, value);
        }

        /// <summary>
        /// A plain string is wrapped as fixed text and goes through the same SetParamText path as
        /// NLSmartString values.
        /// </summary>
        protected void SetStringParamValue(StringParam param, string value)
        {
            ((BaseWorkflowArgs)task.Args).SetParamText(param, NLSmartString.FromFixedText(value));
        }

        /// <summary>
        /// Polls every 400 ms until DelayedStartTimeout has passed or IsCancelled turns true, then
        /// moves the start onto the UI thread through the task's SafeInvoker. If the task has no
        /// invoker, the command is marked not running and nothing starts.
        /// </summary>
        private void WaitAndStart(object state)
        {
            uint startTick = NLHelpers.SafeGetTickCount();
            // The difference is taken in unsigned arithmetic, which in the default unchecked
            // context stays correct across a counter wrap: started at 4294967000 and now at 200
            // gives 496 ms. Because of the 400 ms sleeps, the loop ends somewhere between 3000 and
            // about 3400 ms.
            while ((long)(NLHelpers.SafeGetTickCount() - startTick) < DelayedStartTimeout && !IsCancelled)
            {
                System.Threading.Thread.Sleep(400);
            }
            if (Task.SafeInvoker == null)
            {
                IsRunning = false;
                return;
            }
            Task.SafeInvoker.Invoke(new System.EventHandler(StartOnUIThread));
        }

        /// <summary>
        /// Runs on the UI thread after the delay. It starts normally unless cancellation arrived in
        /// the meantime; in that case it clears IsRunning and notifies Cancelled subscribers
        /// instead.
        /// </summary>
        private void StartOnUIThread(object sender, System.EventArgs e)
        {
            if (!IsCancelled)
            {
                StartWithUI();
                return;
            }
            IsRunning = false;
            OnCancelled();
        }

        /// <summary>
        /// Init runs before IsRunning is set. StartWithUI is then called directly on the caller's
        /// thread, with no delay.
        /// </summary>
        internal void Start()
        {
            Logger.Log(LoggingLevels.Info, GetType().Name + fa.bxr("", 58611));
            Init();
            IsRunning = true;
            StartWithUI();
        }

        /// <summary>
        /// Assigns a new dialog from the task's UI factory. The cancel button is hidden when a
        /// derived class overrides HideCancelButton to return true, and the calling thread then
        /// blocks for 300 ms before returning.
        /// </summary>
        internal void ShowWaitMessageBox(NLSmartString waitmessage, NLSmartString cancelMsg, CancelCallback cancelCallback)
        {
            progressDialog = Task.UIFactory.CreateWaitMessageBox(waitmessage, cancelMsg, cancelCallback);
            if (HideCancelButton)
            {
                progressDialog.HideCancelButton();
            }
            System.Threading.Thread.Sleep(300);
        }

        /// <summary>
        /// This and the title and progress-bar helpers below forward to the open dialog. They are
        /// silently ignored when no dialog is open, for example before ShowWaitMessageBox or after
        /// CloseProgressDialog.
        /// </summary>
        public void UpdateWaitMessageBox(int iProgressPercentage)
        {
            if (progressDialog == null)
            {
                return;
            }
            progressDialog.Update(iProgressPercentage);
        }

        public void SetMessageBoxTitle(NLSmartString title)
        {
            if (progressDialog == null)
            {
                return;
            }
            progressDialog.Title = title;
        }

        public void ShowProgressBar(bool bShow)
        {
            if (progressDialog == null)
            {
                return;
            }
            progressDialog.ShowProgressBar(bShow);
        }

        public void ShowProgressBar(bool bShow, bool bShouldResetWaitCursor)
        {
            if (progressDialog == null)
            {
                return;
            }
            progressDialog.ShowProgressBar(bShow, bShouldResetWaitCursor);
        }

        public void UpdateWaitMessageBox(NLSmartString waitingInfoText)
        {
            if (progressDialog == null)
            {
                return;
            }
            progressDialog.Update(waitingInfoText);
        }

        public void UpdateWaitMessageBox(NLSmartString waitingInfoText, int iProgressPercentage)
        {
            if (progressDialog == null)
            {
                return;
            }
            progressDialog.Update(waitingInfoText, iProgressPercentage);
        }

        public void UpdateWaitMessageBox(NLSmartString waitingInfoText, NLSmartString cancelText, int iProgressPercentage)
        {
            if (progressDialog == null)
            {
                return;
            }
            progressDialog.Update(waitingInfoText, cancelText, iProgressPercentage);
        }

        protected MessageBoxResultType ShowMessageBox(NLSmartString titleText, NLSmartString statusText, MessageBoxType eType)
        {
            return Task.ShowMessageBox(titleText, statusText, eType);
        }

        protected MessageBoxResultType ShowMessageBox(NLSmartString statusText, MessageBoxType eType)
        {
            return Task.ShowMessageBox(statusText, eType);
        }

        protected MessageBoxResultType ShowErrorMessage(NLSmartString errorText)
        {
            return Task.ShowMessageBox(errorText, MessageBoxType.Error);
        }

        protected MessageBoxResultType ShowInfoMessage(NLSmartString infoText)
        {
            return Task.ShowMessageBox(infoText, MessageBoxType.Info);
        }

        /// <summary>
        /// Passes an empty title along with custom labels for the two buttons.
        /// </summary>
        protected MessageBoxResultType ShowYesNoMessage(NLSmartString infoText, NLSmartString yesText, NLSmartString noText)
        {
            return Task.ShowMessageBox(infoText, MessageBoxType.YesNoPrompt, NLSmartString.Empty, yesText, noText);
        }

        /// <summary>
        /// Raised when the command has finished, whatever its result.
        /// </summary>
        internal event System.EventHandler CommandFinished;

        /// <summary>
        /// Raises CommandFinished; called by the command when its run ends.
        /// </summary>
        protected void NotifyFinished()
        {
            // Copying the delegate into a local first means that a handler removed between the
            // null check and the call cannot cause a null dereference.
            System.EventHandler handler = CommandFinished;
            if (handler != null)
            {
                handler(this, System.EventArgs.Empty);
            }
        }

        internal event System.EventHandler Cancelled
        {
            // The synchronized add and remove accessors lock the command instance, so concurrent
            // subscriptions from different threads do not lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                cancelledHandlers += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                cancelledHandlers -= value;
            }
        }

        public abstract bool IsCancelEnabled
        {
            get;
        }

        public abstract bool IsCancelled
        {
            get;
        }

        public abstract bool IsSuccess
        {
            get;
        }

        /// <summary>
        /// Set by this base class: false in the constructor, true in Start, and false again when a
        /// delayed start finds no invoker or finds the command cancelled.
        /// </summary>
        protected internal abstract bool IsRunning
        {
            get;
            set;
        }

        protected internal abstract void Init();

        protected abstract void StartWithUI();

        /// <summary>
        /// Start calls only StartWithUI; this variant is not invoked anywhere in this class.
        /// </summary>
        protected internal abstract void StartAndWaitWithoutUI();

        protected internal abstract void Cancel();
    }
}
