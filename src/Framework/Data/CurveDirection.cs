/*
 * The direction a curve turns, either left or right.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum CurveDirection
    {
        Left, Right
    }
}
