/*
 * Wraps a single handler delegate as an asynchronous workflow command with cancellation disabled
 * and the cancel button hidden. The start, finish and cancel hooks report success without doing
 * any work. Execute passes DoAction to the task's SafeInvoker, and DoAction calls the handler with
 * this command as its argument. When the handler or the invoker is null, execute still returns
 * true without running anything.
 */
using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    public class ActionAsynchronousCommand : AsynchronousCommand
    {
        private CommandActionHandler _action;
        private NLSmartString _waitMsg;
        /// <summary>
        /// Supplies the wait message given to the constructor as the initial message.
        /// </summary>
        protected override NLSmartString InitMsg
        {
            get
            {
                return _waitMsg;
            }
        }
        public override bool IsCancelEnabled
        {
            get
            {
                return false;
            }
        }
        public override bool HideCancelButton
        {
            get
            {
                return true;
            }
        }

        public ActionAsynchronousCommand(WorkflowPanelTask task, CommandActionHandler action, NLSmartString waitMsg)
            : base(task)
        {
            this._action = action;
            this._waitMsg = waitMsg;
        }

        protected override bool OnStart()
        {
            return true;
        }

        protected override bool OnExecute()
        {
            if (this._action != null)
            {
                if (this.Task.SafeInvoker != null)
                {
                    this.Task.SafeInvoker.Invoke(new System.Action(this.DoAction), new object[0]);
                }
            }
            return true;
        }

        protected override bool OnFinish()
        {
            return true;
        }

        protected override bool OnCancel()
        {
            return true;
        }
        private void DoAction()
        {
            this._action(this);
        }
    }
}
