/*
 * Each const value is copied into every caller when that caller is built, so changing one needs
 * all callers rebuilt, and an entry stored under the old name is no longer found by the new one.
 */
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Persisted param names of the data export: fixed culture-invariant strings, each the member's own name.
    /// </summary>
    public static class DTID_Params
    {
        public const string DXFPrecision = "DXFPrecision";
        public const string ExportDataType = "ExportDataType";
        public const string ExportFileName = "ExportFileName";
        public const string ExportInDevicePath = "ExportInDevicePath";
        public const string ExportStyleSheet = "ExportStyleSheet";
        public const string IncludeCoordinateOrderNEZ = "IncludeCoordinateOrderNEZ";
        public const string IncludeCtrlPts = "IncludeCtrlPts";
        public const string IncludeDesignPts = "IncludeDesignPts";
        public const string IncludeFXLData = "IncludeFXLData";
        public const string IncludeMeasuredPts = "IncludeMeasuredPts";
        public const string IncludePointAndLinework = "IncludePointAndLinework";
        /// <summary>
        /// The value keeps the member's casing letter for letter, including the lower-case "in" of
        /// IncludePointsinDC, so keep both alike.
        /// </summary>
        public const string IncludePointsinDC = "IncludePointsinDC";
        public const string IncludeQAData = "IncludeQAData";
        public const string IncludeSurface = "IncludeSurface";
    }
}
