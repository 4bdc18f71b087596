using Brimeto.Notelib;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Collection of parameters that are passed into the workflow or coming out of the workflow to the caller.
    /// </summary>
    public interface IWorkflow
    {
        /// <summary>
        /// Name that identifies the workflow.
        /// </summary>
        NLSmartString WorkflowName { get; }

        /// <summary>
        /// Args carry inputs in; Results carry outputs back to the caller.
        /// </summary>
        IWorkflowArgs Args { get; }
        IWorkflowArgs Results { get; }

        bool IsTransparentWindow { get; }
        /// <summary>
        /// Write-only; used together with IsTransparentWindow.
        /// </summary>
        NLSmartBitmap Background { set; }

        /// <summary>
        /// Settable level field whose rules are not defined by this interface.
        /// </summary>
        int UseLevel { get; set; }

        bool ShouldShowPreLoadDialog { get; set; }

        /// <summary>
        /// Returns the outcome; the second overload supplies the UI factory and the parent form.
        /// </summary>
        bool Execute();
        bool Execute(IGCUIFactory UIFactory, IGCForm mainForm);

        /// <summary>
        /// Returns the workflow layout as text.
        /// </summary>
        string GetWorkflowStructure();

    }

    /// <summary>
    /// Lifecycle runs Setup, then SubscribeEvents(true), then SubscribeEvents(false) and Cleanup
    /// when the UI is removed.
    /// </summary>
    public interface IWorkflowStatusItem
    {
        // Setup UI initializations
        void Setup();

        // Subscribe or unsubscribe to some events
        void SubscribeEvents(bool subscribe);

        // Gets called when UI goes away
        void Cleanup();
    }
}
