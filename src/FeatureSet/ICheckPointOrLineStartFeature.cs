/*
 * Exposes the shape object being checked, the one checked before it, and the check point
 * elevation.
 */
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.FeatureSet
{
    public interface ICheckPointOrLineStartFeature
    {
        IGCShapeObject CheckObject { get; }
        IGCShapeObject PrevCheckObject { get; }
        double CheckPointElevation { get; }
    }
}
