/*
 * Defines the argument set a file-selection workflow step carries: six string keys, each
 * registered by the constructor with the type of value stored under it, covering the starting
 * path, the filters, two option flags and the chosen file.
 */
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// contains the initial path, the file filters and the file that the user had chosen.
    /// </summary>
    public class SelectFileArgs : BaseWorkflowArgs
    {
        public const string SelectFile = "SelectFile";
        /// <summary>
        /// Has the same key text as SelectFolderArgs.InitialPath.
        /// </summary>
        public const string InitialPath = "InitialPath";
        public const string FilterDescriptions = "FilterDescriptions";
        public const string FilterExtensions = "FilterExtensions";
        public const string PromptOverwriting = "PromptOverwriting";
        public const string VerifyExisting = "VerifyExisting";       
        public SelectFileArgs()
        {
            AddDataType(SelectFile, typeof(string));
            AddDataType(InitialPath, typeof(string));
            // Descriptions and extensions are two separate lists, and nothing here checks that
            // their lengths match.
            AddDataType(FilterDescriptions, typeof(List<NLSmartString>));
            AddDataType(FilterExtensions, typeof(List<string>));
            AddDataType(PromptOverwriting, typeof(bool));
            AddDataType(VerifyExisting, typeof(bool));
        }
    }
}
