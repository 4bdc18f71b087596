using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Converter;
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{

    /// <summary>
    /// The settings command Arguments.
    /// </summary>
    public class View3DDispalySettingsArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Controls the graphics engine if it does not run on the default dxdrawer engine.
        /// </summary>
        public static IntParam GraphicsEngineSetting = new IntParam("GraphicsEngineSetting", (ArgSettings)null, -1);

        /// <summary>
        /// Controls the control point width on the graphics engine
        /// </summary>
        public static DoubleParam ControlPoint3DWidth = new DoubleParam("ControlPoint3DWidth", (ArgSettings)null, 5);

        /// <summary>
        /// Controls the stakeout flag width on the graphics engine
        /// </summary>
        public static DoubleParam StakeoutFlag3DWidth= new DoubleParam("StakeoutFlag3DWidth", (ArgSettings)null, 3);

        /// <summary>
        /// Controls the total station control point width on the graphics engine
        /// </summary>
        public static DoubleParam TotalStation3DWidth= new DoubleParam("TotalStationControlPoint3DWidth", (ArgSettings)null, 5);

        /// <summary>
        /// Initializes a new instance of the <see cref="View3DDispalySettingsArgs"/> class.
        /// </summary>
        public View3DDispalySettingsArgs()
        {
            // Add Params
            AddParam(GraphicsEngineSetting);
            AddParam(ControlPoint3DWidth);
            AddParam(StakeoutFlag3DWidth);
            AddParam(TotalStation3DWidth);
        }
    }
}
