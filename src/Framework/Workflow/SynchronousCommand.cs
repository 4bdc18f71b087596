using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.UI;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Resources;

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
    public abstract class SynchronousCommand : WorkflowCommand
    {
        private bool m_blnSuccess;
        private bool m_blnCanceled;
        private bool m_blnRunning;

        public override sealed bool IsSuccess
        {
            get { return m_blnSuccess; }
        }

        protected internal override sealed bool IsRunning
        {
            get { return m_blnRunning; }
            set { m_blnRunning = value; }
        }
        public override sealed bool IsCancelled
        {
            get
            {
                System.Windows.Forms.Application.DoEvents();
                return m_blnCanceled;
            }
        }

        public SynchronousCommand(WorkflowPanelTask task)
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
            ShowWaitMessageBox(InitMsg, Brimeto.TELMELIX.Resources.SCS900Strings.Btn_Cancel, new CancelCallback(Cancel));
            /// Fire off the command to a background thread and pass it the callback
            ThreadPool.QueueUserWorkItem(new WaitCallback(ExecuteCommand), ProgressDialog);
            ProgressDialog.ShowDialog();
            OnFinish(null, null);
        }

        private void ExecuteCommand(Object obj)
        {
            IProgressDialog progress = obj as IProgressDialog;
            progress.Start();

            bool invokedRequired = Task.SafeInvoker != null;
            if (invokedRequired == true)
            {
                Task.SafeInvoker.BeginInvoke(new EventHandler(OnStartExecute));
            }
            else
            {
                OnStartExecute(null, EventArgs.Empty);
            }
        }

        private void OnStartExecute(object sender, EventArgs e)
        {
            ProgressDialog.Update((NLSmartString)null);

            m_blnSuccess = OnExecute();

            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(UpdateUI), ProgressDialog);
        }

        private void UpdateUI(Object obj)
        {
            CloseProgressDialog();
        }


        private void OnFinish(object sender, EventArgs e)
        {        
            /// Notify derived class that the command has completed
            bool blnSuccess = OnFinish();
            m_blnSuccess = m_blnSuccess && blnSuccess;

            IsRunning = false;
            NotifyFinished();
        }
        #endregion 

        #region Start without UI

        /// <summary>
        /// Lets the command start without a progress indicator to prevent
        /// race conditions when used in combination with web service calls
        /// </summary>
        protected internal override sealed void StartAndWaitWithoutUI()
        {
            IApplicationLogger logger = Logger;
            logger.Log(LoggingLevels.Info, this.GetType().Name + " : Before execute");

            Init();

            IsRunning = true;

            bool blnExecuted = OnExecute();
            bool blnSuccess = OnFinish();
            m_blnSuccess = blnExecuted && blnSuccess;

            IsRunning = false;
        }
        #endregion
        

        /// <summary>
        /// Cancel the current command (with a progress dialog)
        /// </summary>
        protected internal override sealed void Cancel()
        {
            if (IsRunning == true)
                m_blnCanceled = true;            
        }

        protected abstract bool OnExecute();
        protected abstract bool OnFinish();
    }
}
