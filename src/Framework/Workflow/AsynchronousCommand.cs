using System;
using System.Linq;
using System.Threading;

using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Workflow;

using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.UI;


namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Any class that can be handled by the Framework must be treated
    /// as a workflow command and derive from this abstract class. 
    /// The intention of this class is that derived command classes can be 
    /// nested, so that control flow with this command class can be composed 
    /// of other commands based on user selections, intermediate results, 
    /// status, errors, etc. within a given workflow. The art of designing 
    /// workflows will be to define an end-to-end solution like
    /// Point-to-Point Survey from a set of atomic workflow commands that can
    /// be strung together like beads on a necklace.
    /// 
    /// The WorkflowCommand class also hide all the grubby details of connecting
    /// commands to their respective dialogs so there is no undue coupling.
    /// </summary>
    public abstract partial class AsynchronousCommand : WorkflowCommand
    {
        private bool m_blnSuccess;
        private bool m_blnCanceled;

        public override sealed bool IsSuccess
        {
            get { return m_blnSuccess; }
        }
        public override sealed bool IsCancelled
        {
            get { return m_blnCanceled; }
        }

        private bool m_blnRunning;
        protected internal override sealed bool IsRunning
        {
            get { return m_blnRunning; }
            set { m_blnRunning = value; }
        }
        ManualResetEvent m_evtFinalized = new ManualResetEvent(false);

        ManualResetEvent m_evtCancelFinalized = new ManualResetEvent(false);

        public AsynchronousCommand(WorkflowPanelTask task)
            : base(task)
        {     
            Init();
        }

        protected internal override sealed void Init()
        {
            m_blnSuccess = false;
            m_blnCanceled = false;
        }



        #region Start With UI
        /// <summary>
        /// Lets the command start with a progress indicator. If you
        /// puts an ESC key hook in the main application it will be
        /// able to cancel the progress indicator
        /// </summary>
        protected override sealed void StartWithUI()
        {
            m_evtFinalized.Reset();
            m_evtCancelFinalized.Reset();

            ShowWaitMessageBox(InitMsg, Brimeto.TELMELIX.Resources.SCS900Strings.Btn_Cancel, new CancelCallback(Cancel));

            /// Notify derived class that the command has been started
            OnStart();

            /// Fire off the command to a background thread and pass it the callback
            ThreadPool.QueueUserWorkItem(new WaitCallback(ExecuteCommand), ProgressDialog);            
            ProgressDialog.ShowDialog();

            m_evtFinalized.WaitOne();
            OnFinish(null, null);
        }
        #endregion 

        #region Handling Execute with BackgroundThread
        private void OnFinish(object sender, EventArgs e)
        {
            /// Notify derived class that the command has completed
            bool blnSuccess = OnFinish();
            m_blnSuccess = m_blnSuccess && blnSuccess;

            IsRunning = false;
            NotifyFinished();
        }
        #endregion

        #region Start Without UI

        /// <summary>
        /// Lets the command start without a progress indicator to prevent
        /// race conditions when used in combination with web service calls
        /// </summary>
        protected internal override sealed void StartAndWaitWithoutUI()
        {
            Logger.Log(LoggingLevels.Info, this.GetType().Name + " : Entering task");
            Init();

            IsRunning = true;

            /// Without a progress indicator we need to block to prevent
            /// race conditions
            m_evtFinalized.Reset();

            /// Notify derived class that the command has been started
            bool blnSuccess = OnStart();

            //start the command on a thread
            bool blnStartReturnValue = System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(OnExecute));
            m_evtFinalized.WaitOne();

            bool blnSuccess2 = OnFinish();
            m_blnSuccess = m_blnSuccess && blnSuccess2;

            IsRunning = false;
        }
        #endregion

        /// <summary>
        /// Cancel the current command (with a progress dialog)
        /// </summary>
        protected internal override sealed void Cancel()
        {
            if (IsRunning == false)
                return;

            m_blnCanceled = true;

            //try to cancel the command
            m_evtCancelFinalized.WaitOne();
            bool blnCanceled = OnCancel();
            m_evtFinalized.WaitOne();
        }

        private void OnExecute(Object obj)
        {
            m_blnSuccess = OnExecute();
            m_evtCancelFinalized.Set();
            m_evtFinalized.Set();
        }


        #region Unique Member functions

        protected abstract bool OnStart();
        protected abstract bool OnExecute();
        protected abstract bool OnFinish();
        protected abstract bool OnCancel();
        #endregion
    }
}
