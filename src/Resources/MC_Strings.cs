/*
 * Names and keys of the measurement settings, held as consts so they can serve as switch labels
 * and attribute arguments. Each value is copied into its callers at build time, so changing one
 * needs every caller rebuilt and no longer matches data stored under the old name.
 */
namespace Brimeto.TELMELIX.Resources
{
    /// <summary>
    /// Persisted names and data-slot keys of the measurement settings: fixed culture-invariant strings, each the member's own name.
    /// </summary>
    public static class MC_Strings
    {
        /// <summary>
        /// The two CommonArg keys come first, and the Param_ names follow in ordinal order.
        /// </summary>
        public const string CommonArgCurrentModeKey = "CommonArgCurrentModeKey";
        public const string CommonArgPrefixModeKey = "CommonArgPrefixModeKey";
        public const string Param_CutDisplayInterval = "Param_CutDisplayInterval";
        public const string Param_EnableMachineMeasureup = "Param_EnableMachineMeasureup";
        public const string Param_FillDisplayInterval = "Param_FillDisplayInterval";
        public const string Param_HighTolerance = "Param_HighTolerance";
        public const string Param_LowTolerance = "Param_LowTolerance";
        public const string Param_RecordIntervalDensity = "Param_RecordIntervalDensity";
        public const string Param_RecordIntervalElevationChange = "Param_RecordIntervalElevationChange";
        public const string Param_RecordIntervalMode = "Param_RecordIntervalMode";
        public const string Param_RecordIntervalTime = "Param_RecordIntervalTime";
        /// <summary>
        /// The second-surface names mirror Param_SurfaceOffset and Param_SurfaceOffsetType with a
        /// Second prefix, and each is its own distinct string.
        /// </summary>
        public const string Param_SecondSurface = "Param_SecondSurface";
        public const string Param_SecondSurfaceOffset = "Param_SecondSurfaceOffset";
        public const string Param_SecondSurfaceOffsetType = "Param_SecondSurfaceOffsetType";
        public const string Param_SurfaceOffset = "Param_SurfaceOffset";
        public const string Param_SurfaceOffsetType = "Param_SurfaceOffsetType";
    }
}
