using System;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    public abstract partial class AsynchronousCommand : WorkflowCommand
    {
        /// <summary>
        /// Runs on a thread-pool thread: executes the command, then releases Cancel and
        /// StartWithUI and has the progress dialog closed on the UI thread (at once when the task
        /// has no invoker).
        /// </summary>
        /// <param name="obj">The progress dialog shown while the command runs.</param>
        private void ExecuteCommand(Object obj)
        {
            IProgressDialog progress = obj as IProgressDialog;
            if (progress != null)
            {
                progress.Start();
            }

            try
            {
                OnExecute(obj);
            }
            finally
            {
                if (Task.SafeInvoker != null)
                {
                    Task.SafeInvoker.BeginInvoke(delegate { CloseProgressDialog(); });
                }
                else
                {
                    CloseProgressDialog();
                }
            }
        }
    }
}
