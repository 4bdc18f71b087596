/*
 * Registers ConnectGPSArgs' static LastGpsHorzPrecision and LastGpsVertPrecision parameters, so
 * this argument set reuses those objects instead of defining its own.
 */
#region

using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

#endregion

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class GPSTolerancesArgs : BaseWorkflowArgs
    {
        /// <exclude />
        public GPSTolerancesArgs()
        {
            AddParam(ConnectGPSArgs.LastGpsHorzPrecision);
            AddParam(ConnectGPSArgs.LastGpsVertPrecision);
        }
    }
}
