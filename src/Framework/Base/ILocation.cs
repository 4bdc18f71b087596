/*
 * A mutable point with settable X, Y and Z coordinates.
 */
namespace Brimeto.TELMELIX.Framework.Base
{
    public interface ILocation
    {
        double X { get; set; }
        double Y { get; set; }
        double Z { get; set; }
    }
}
