using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// contains the initial path and the folder on the data card that the user had chosen.
    /// </summary>
    public class SelectFolderArgs : BaseWorkflowArgs
    {
        public const string SelectFolder = "SelectFolder";
        public const string InitialPath = "InitialPath";

        public SelectFolderArgs()
        {
            AddDataType(SelectFolder, typeof(string));
            AddDataType(InitialPath, typeof(string));
        }
    }
}
