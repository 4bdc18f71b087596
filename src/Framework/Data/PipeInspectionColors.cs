using System.Drawing;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class PipeInspectionColors
    {
        /// <summary>
        /// Not inspected - Grey
        /// </summary>
        public static readonly Color NOT_INSPECTED_COLOR = Color.Gray;

        /// <summary>
        /// Final - Green
        /// </summary>
        public static readonly Color ALL_PASSED_COLOR = Color.Lime;

        /// <summary>
        /// In-progress - Blue
        /// </summary>
        public static readonly Color IN_PROGRESS_COLOR = Color.Blue;

        /// <summary>
        /// Failed - Red
        /// </summary>
        public static readonly Color FAILED_COLOR = Color.Red;

        /// <summary>
        /// Re-inspection - Yellow
        /// </summary>
        public static readonly Color RE_INSPECTION_COLOR = Color.Yellow;
    }
}
