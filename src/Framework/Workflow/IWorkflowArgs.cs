using System;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    public interface IWorkflowArgs
    {
        /// <summary>
        /// Sets the data with the specified name and associated data object
        /// </summary>
        /// <param name="dataName">name of the data</param>
        /// <param name="dataObj">associated data object or scalar value</param>
        /// <returns>true if succeeded, false otherwise</returns>
        bool SetData(string dataName, object dataObj);

        /// <summary>
        /// Gets data associated with the specified data name
        /// </summary>
        /// <param name="dataName">name of the data</param>
        /// <returns>data set to the name</returns>        
        object GetData(string dataName);

        /// <summary>
        /// Flags that control how the workflow runs: whether UI is hidden, how many times it has
        /// been used, and whether steps accept automatically.
        /// </summary>
        bool HideUI { get; set; }
        int UseCount { get; set; }
        bool AutoAccept { get; set; }

        /// <summary>
        /// Sets a task that is to be executed when the workflow is at a
        /// stopping point.  The task will not run until Workflow manager
        /// determines it is in a good state.  Implementing method should
        /// display a modal dialog and wait for release before exiting back
        /// into the workflow.
        /// </summary>
        void SetExternalTask(WORKFLOW_EXTERNAL_TASK_TYPE subTaskType, Func<object, bool> subTaskAction);
        /// <summary>
        /// Returns the task set for that type; callers must allow for a type that has none.
        /// </summary>
        Func<Object, bool> GetExternalTask(WORKFLOW_EXTERNAL_TASK_TYPE subTaskType);
    }
}
