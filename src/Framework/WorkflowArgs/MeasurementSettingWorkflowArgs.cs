using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Resources;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// This class serves as the Surface Free Traverse Points workflow args classes. 
    /// Only those fields that are needed as common variables or while decoding a variable from a legacy collection are present in this class.
    /// </summary>
    public class MeasurementSettingWorkflowArgs : MeasurementSettingBaseArgs
    {
        #region PRIVATE DATA MEMBERS

        /// <summary>
        /// Default offset.
        /// </summary>
        private const double DEFAULT_OFFSET = 0.00;

        /// <summary>
        /// Default high and low tolerance.
        /// </summary>
        private const double DEFAULT_TOLERANCE = 0.03;

        /// <summary>
        /// Default cut and fill display interval.
        /// </summary>
        private const double DEFAULT_DISPLAY_INTERVAL = 0.3;

        #endregion

        #region PUBLIC DATA MEMBERS
        /// <summary>
        /// Gets the current design surface offset.
        /// </summary>
        public static DoubleParam SurfaceOffset = new DoubleParam(MC_Strings.Param_SurfaceOffset, m_settings, DEFAULT_OFFSET, m_dbleFormatter);
        
        /// <summary>
        /// Gets the current design surface offset type.
        /// </summary>
        public static IntParam SurfaceOffsetType = new IntParam(MC_Strings.Param_SurfaceOffsetType, m_settings, 0);
        
        /// <summary>
        /// Gets the current design surface high tolerance.
        /// </summary>
        public static DoubleParam HighTolerance = new DoubleParam(MC_Strings.Param_HighTolerance, m_settings, DEFAULT_TOLERANCE, m_dbleFormatter);
        
        /// <summary>
        /// Gets the current design surface low tolerance.
        /// </summary>
        public static DoubleParam LowTolerance = new DoubleParam(MC_Strings.Param_LowTolerance, m_settings, DEFAULT_TOLERANCE, m_dbleFormatter);

        /// <summary>
        /// The interval for the display of the cut value as it changes for the current measurement.
        /// </summary>
        public static DoubleParam CutDisplayInterval = new DoubleParam(MC_Strings.Param_CutDisplayInterval, m_settings, DEFAULT_DISPLAY_INTERVAL, m_dbleFormatter);

        /// <summary>
        /// The interval for the display of the fill value as it changes for the current measurement.
        /// </summary>
        public static DoubleParam FillDisplayInterval = new DoubleParam(MC_Strings.Param_FillDisplayInterval, m_settings, DEFAULT_DISPLAY_INTERVAL, m_dbleFormatter);

        /// <summary>
        /// Gets the current design second surface offset.
        /// </summary>
        public static DoubleParam SecondSurfaceOffset = new DoubleParam(MC_Strings.Param_SecondSurfaceOffset, m_settings, DEFAULT_OFFSET, m_dbleFormatter);

        /// <summary>
        /// Gets the current design second surface offset type.
        /// </summary>
        public static IntParam SecondSurfaceOffsetType = new IntParam(MC_Strings.Param_SecondSurfaceOffsetType, m_settings, 0);

        /// <summary>
        /// Gets the current design surface.
        /// </summary>
        public static StringParam SecondSurfaceDesign = new StringParam(MC_Strings.Param_SecondSurface, m_settings, "");

        /// <summary>
        /// Gets whether the machine control should control the measure up of the total station or handle it itself.
        /// </summary>
        public static BoolParam EnableMachineMeasureup = new BoolParam(MC_Strings.Param_EnableMachineMeasureup, m_settings, false);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementSettingWorkflowArgs"/> class.
        /// </summary>
        public MeasurementSettingWorkflowArgs()
        {
            AddParam(SurfaceOffset);
            AddParam(SurfaceOffsetType);

            AddParam(HighTolerance);
            AddParam(LowTolerance);

            AddParam(CutDisplayInterval);
            AddParam(FillDisplayInterval);

            AddParam(SecondSurfaceOffset);
            AddParam(SecondSurfaceOffsetType);
            AddParam(SecondSurfaceDesign);

            AddParam(EnableMachineMeasureup);
        }
    }
}
