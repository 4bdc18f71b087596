/*
 * Defines the parameter set for EZ level setup as eight static parameters shared by every
 * instance. Only the two tolerance parameters are built with the group's settings object and a
 * zero argument; the elevation, height and flag parameters receive null in that position instead.
 * Tolerances use the horizontal distance formatter, the three elevations the elevation formatter,
 * and the target height the vertical distance formatter. Each new instance passes these same
 * static parameter objects to AddParam in its constructor.
 */
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;


namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class EZLevelSettingsArgs : TsSetupArgs
    {
        #region PRIVATE_STATIC_READONLY_MEMBERS
        /// <summary>
        /// The group name is used only to build mGroupSettings, which ties the tolerance parameters
        /// to this group.
        /// </summary>
        private const string mGroup = "EZLevelSettings";

        /// <summary>
        /// Static field initializers run in textual order, so this field must stay above
        /// ToleranceHigh and ToleranceLow; if it were moved below them, those two would be
        /// constructed while it is still null. Group settings come from the SiteSettings singleton
        /// alone.
        /// </summary>
        private static ArgSettings mGroupSettings = new ArgSettings(new ISettings[] { SiteSettings.Instance }, mGroup);
        #endregion

        #region PUBLIC_STATIC_READONLY_MEMBERS
        /// <summary>
        /// Tolerance high
        /// </summary>
        public static DoubleParam ToleranceHigh =
            new DoubleParam("Tolerance-High", mGroupSettings, 0,
            Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));

        /// <summary>
        /// Tolerance Low
        /// </summary>
        public static DoubleParam ToleranceLow =
           new DoubleParam("Tolerance-Low", mGroupSettings, 0,
           Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));

        /// <summary>
        /// Benchmark Elevation
        /// </summary>
        public static DoubleParam BenchmarkElevation =
            new DoubleParam("Benchmark Elevation", null,
            Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION));

        /// <summary>
        /// EZ Level Elevation
        /// </summary>
        public static DoubleParam EZLevelElevation =
            new DoubleParam("EZ Level Elevation", null,
            Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION));

        /// <summary>
        /// Offset Elevation
        /// </summary>
        public static DoubleParam OffsetElevation =
            new DoubleParam("Offset Elevation", null,
            Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION));

        /// <summary>
        /// Target Height
        /// </summary>
        public static DoubleParam TargetHeight =
           new DoubleParam("Target Height", null,
           Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));

        /// <summary>
        /// Remasure
        /// </summary>
        public static BoolParam Remasure =
           new BoolParam("Remasure", null, false);

        /// <summary>
        /// EZLevelActive
        /// </summary>
        public static BoolParam EZLevelActive =
           new BoolParam("EZLevelActive", null, false);

        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Constructor
        /// </summary>
        public EZLevelSettingsArgs() : base()
        {
            // Every constructor call registers all eight static parameters in this order.
            AddParam(ToleranceHigh);
            AddParam(ToleranceLow);
            AddParam(BenchmarkElevation);
            AddParam(EZLevelElevation);
            AddParam(OffsetElevation);
            AddParam(TargetHeight);
            AddParam(Remasure);
            AddParam(EZLevelActive);
        }
        #endregion
    }
}
