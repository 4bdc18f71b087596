/*
 * Enums for horizontal alignment elements: the data fields an element carries, the element kinds
 * starting with POB at 0, and segment or PI entry.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum HalElementData
    {
        Northing,
        Easting,
        Station,
        NorthAzimuth,
        Length,
        Direction,
        Radius,
        SpiralIn,
        SpiralOut,
    }


    public enum HalElementType
    {
        POB = 0,
        SegmentArc,
        SegmentLine,
        SegmentSpiralIn,
        SegmentSpiralOut,
        SegmentCombining,
        PIArc,
        PILine,
        PISpiral,
        /// <summary>
        /// Set at 255, well apart from the run of element kinds.
        /// </summary>
        Empty = 255
    }

    public enum HalSegmentEntryMethods
    {
        Segment = 1,
        PI = 2
    }
}
