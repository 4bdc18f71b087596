/*
 * Declares two static DoubleParam objects for a northing and an easting, and every constructor
 * registers both shared objects. Each is passed null as settings, 0.0, and the northing or easting
 * formatter from Formatters.Instance. Their names are inline literals, not constants.
 */
#region

using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

#endregion

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class StakeoutPlaneCenterLocationArgs : BaseWorkflowArgs
    {
        public static DoubleParam PtNorthing = new DoubleParam("PtNorthing", null, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_NORTHING));
        public static DoubleParam PtEasting = new DoubleParam("PtEasting", null, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_EASTING));

        /// <exclude />
        public StakeoutPlaneCenterLocationArgs()
        {
            AddParam(PtNorthing);
            AddParam(PtEasting);
        }    
    }
}
