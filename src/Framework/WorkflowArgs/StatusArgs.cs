using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Holds the arguments needed to display a message to the user.
    /// </summary>
    public class StatusArgs : BaseWorkflowArgs
    {
        public const string Status = "Status";    //Variable for the replacement localizable string.
        public const string Title = "Title";      //Variable for the title symbol.

        /// <summary>
        /// Initializes the dictionary of data types
        /// </summary>
        public StatusArgs()
        {
            AddDataType(Status, typeof(NLSmartString));
            AddDataType("Lines", typeof(List<NLSmartString>));
        }
    }
}
