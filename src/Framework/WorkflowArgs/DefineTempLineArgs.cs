using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class DefineTempLineArgs : BaseWorkflowArgs
	{
        #region Constants

        public const string Polyline = "Polyline";

        #endregion

        public DefineTempLineArgs()
        {
            AddDataType(L.GetElement("LS0330_Measured_line_not_", "A Measured Surface Line is"), typeof(IGCPolyline));
        }
    }
}
