/*
 * Declares UI enums for angle-button direction and shape, camera and video property identifiers,
 * check measurement kinds, dynamic grid cell kinds, design offset position, detail-mode bitmap
 * directions, value kinds, file selection kind and heartbeat status.
 */
namespace Brimeto.TELMELIX.UI
{
    public enum AngleButtonDirections
    {
        left,
        right,
        up,
        down
    }

    public enum AngleButtonShapes
    {
        triangle,
        arrow
    }

    public enum CameraPropertyId
    {
        Pan,
        Tilt,
        Roll,
        Zoom,
        Exposure,
        Iris,
        Focus,
        Flash
    }

    public enum CameraVideoPropertyId
    {
        Brightness,
        Contrast,
        Hue,
        Saturation,
        Sharpness,
        Gamma,
        ColorEnable,
        WhiteBalance,
        BacklightCompensation,
        Gain
    }

    public enum CheckMeasurementType
    {
        unknown,
        topofpipe,
        invertlocation,
        topofbell
    }

    public enum DataGridDynamicCellTypes
    {
        ReadonlyTextBox,
        TextBox,
        ComboBox,
        BitmapControl,
        Empty,
        StringTextBox
    }

    public enum DesignOffset
    {
        on,
        below,
        above
    }

    public enum DetailModeBitmaps
    {
        /// <summary>
        /// The eight directions run clockwise from up at values 0 through 7, so size has value 8,
        /// the number of direction members before it.
        /// </summary>
        up,
        up_right,
        right,
        right_down,
        down,
        down_left,
        left,
        left_up,
        size
    }

    public enum DoubleValueType
    {
        valueElevation,
        valueHeight
    }

    public enum FileControlSelectType
    {
        /// <summary>
        /// None has value 0, so it is the default for any FileControlSelectType that is never
        /// assigned.
        /// </summary>
        None,
        File,
        Folder
    }

    public enum HeartbeatUIStatuses
    {
        SLEEPING,
        COMMUNICATING,
        ERROR
    }
}
