using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Holds the workflow arguments required to begin the Measure Height Menu
    /// </summary>
    public class MeasureHeightArgs : BaseWorkflowArgs
    {
        // tells the measure height workflow to update the ground elevation using an EDM shot and last measured ht 
        public const string GroundElevation = "GroundElevation";
        // raw values & pole height are now passed in the WorkflowContext
        public const string MeasuredPoleHeight = "MeasuredPoleHeight"; 

        protected static readonly ArgSettings m_settings = new ArgSettings(new ISettings[] { SiteSettings.Instance }, MenuConstants.MEASUREHEIGHT_SETTINGS);

        public static readonly DoubleParam GroundElevationParam =
            new DoubleParam(MenuConstants.Measure_Ground_Elev, null, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));

        public static readonly DoubleParam MeasuredPoleHeightParam =
            new DoubleParam(MenuConstants.Measure_Pole_Height, null, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));

        public MeasureHeightArgs()
        {
            AddParam(GroundElevationParam);
            AddParam(MeasuredPoleHeightParam);
        }
    }
}
