using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class SelectCheckObjWorkflowArgs : BaseWorkflowArgs
	{
        #region Constants

        public const string SHOULD_HIDE_CANCEL = "ShouldHideCancel";

        #endregion

        public SelectCheckObjWorkflowArgs()
		{

            AddDataType(L.GetElement("LS0598_Should_Hide_Cancel", "Should Hide Cancel button"), typeof(bool));
            SetData(L.GetElement("LS0598_Should_Hide_Cancel", "Should Hide Cancel button"), false);
        }
    }
}
