/*
 * Registers one data slot, keyed by the Polyline constant and typed IGCPolyline, for a workflow
 * that defines a temporary line.
 */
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
            AddDataType(Polyline, typeof(IGCPolyline));
        }
    }
}
