namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// This class defines the different check report option items that can be grouped.
    /// </summary>
    public static class CheckReportOptionItem
    {
        /// <summary>
        /// Nothing Printed
        /// </summary>
        public const uint REPORT_ITEM_NONE = 0;

        /// <summary>
        /// [N]orthing, [E]asting, [E]levation
        /// </summary>
        public const uint REPORT_ITEM_NEE = 1;

        /// <summary>
        /// Ground (Ground / Check point difference)
        /// </summary>
        public const uint REPORT_ITEM_GROUND_ELEV = 2;

        /// <summary>
        /// [N]orthing, [E]asting, [E]levation [D]etla & [E]levation [D]Detla plus Tolerance (Accuracy or Threshold)
        /// </summary>
        public const uint REPORT_ITEM_TOLERANCE = 4;

        /// <summary>
        /// [N]orthing, [E]asting, [E]levation [D]etla & [E]levation [D]Detla plus Tolerance (Accuracy or Threshold)
        /// </summary>
        public const uint REPORT_ITEM_DESIGN_POINT = 8;

        /// <summary>
        /// Design Elevation
        /// </summary>
        public const uint REPORT_ITEM_DESIGN_ELEVATION = 16;

        /// <summary>
        /// Design Deviation
        /// </summary>
        public const uint REPORT_ITEM_DESIGN_DEVIATION = 32;

        /// <summary>
        /// Slope
        /// </summary>
        public const uint REPORT_ITEM_SLOPE = 64;

        /// <summary>
        /// Station And Offset. (Station<+- Offset> )
        /// </summary>
        public const uint REPORT_ITEM_STATION_OFFSET = 128;

        /// <summary>
        /// Values are single bits and are meant to be combined with bitwise OR. For example, 1 |
        /// 128 = 129 prints the coordinates together with station and offset.
        /// </summary>
        public const uint REPORT_ITEM_CHECK_INFORMATION = 256;

        public const uint REPORT_ITEM_POINT_NAME_CODE = 512;

        /// <summary>
        /// Any new item must use the next power of two, 2048.
        /// </summary>
        public const uint REPORT_ITEM_CHECKMARK_INFO = 1024;
    }
}
