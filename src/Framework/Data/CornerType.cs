/*
 * The corner kind given out by IsCorner: none, inside or outside.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum CornerType
    {
        NO_CORNER,
        INSIDE_CORNER,
        OUTSIDE_CORNER
    }
}
