/*
 * Registers one boolean slot keyed by SHOULD_HIDE_CANCEL and sets it to false straight away, so
 * each new instance starts with the flag cleared.
 */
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

            AddDataType(SHOULD_HIDE_CANCEL, typeof(bool));
            SetData(SHOULD_HIDE_CANCEL, false);
        }
    }
}
