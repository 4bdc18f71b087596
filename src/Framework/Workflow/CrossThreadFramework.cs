using System;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Key used to store or fetch a deferred workflow task in IWorkflowArgs.
    /// </summary>
    public enum WORKFLOW_EXTERNAL_TASK_TYPE
    {
        CHECK_INPUT = 0,
        CHECK_POINT,
        TAP_HOLD,
    }

    public interface ISafeInvoker
    {
        // Delegate target works on UI Thread
        void Invoke(EventHandler handler);
        /// <summary>
        /// Returns the delegate's return value so results can cross back from the UI thread.
        /// </summary>
        object Invoke(Delegate method, params object[] args);
        /// <summary>
        /// Queues the handler without waiting for it to run.
        /// </summary>
        void BeginInvoke(EventHandler handler);
        /// <summary>
        /// True when the caller is off the UI thread and must marshal through Invoke.
        /// </summary>
        bool InvokeRequired { get; }
    }

    public interface IActionRunner
    {
        /// <summary>
        /// Run an action in a safe context. If the caller thread is not the UI thread
        /// then this will invoke an action on the UI thread.
        /// </summary>
        /// <param name="action">The action to run.</param>
        /// <param name="showProgressBar">Determines whether to show progress bar while action is being performed, if a new thread is being used.</param>
        void PerformAction(Action action, bool showProgressBar);
    }
}
