/*
 * Marks each tangent station as horizontal or vertical in the dictionary returned by
 * GetTangentStations.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum AlignmentPointType
    {
        Horizontal, Vertical
    }
}
