/*
 * Carries a find-point workflow's arguments: a title and the name of the point to find. Both are
 * data entries that the constructor registers by key and that the properties read and write.
 */
using Brimeto.TELMELIX.Framework.Workflow;
using System.Xml.Serialization;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class FindPointWorkflowArgs : BaseWorkflowArgs
    {
        public NLSmartString WorkflowTitle
        {
            // The cast assumes the entry holds an NLSmartString; the constructor registers it with
            // NLSmartString.Empty as its default.
            get { return (NLSmartString)GetData(WorkflowTitleName); }
            set { SetData(WorkflowTitleName, value); }
        }
        private static string WorkflowTitleName = "Workflow Title";

        public string FindPointName
        {
            get { return (string)GetData(FindPointNameName); }
            set { SetData(FindPointNameName, value); }
        }
        private static string FindPointNameName = "Find Point Name";

        public FindPointWorkflowArgs()
        {
            //Workflow short title
            AddDataType(WorkflowTitleName, typeof(NLSmartString), NLSmartString.Empty);
            //Name of the point to be found on proceeding screens
            AddDataType(FindPointNameName, typeof(string));
        }
    }
}
