/*
 * A feature that exposes a station point and an offset.
 */
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.FeatureSet
{
    public interface IStationFeature : IFeature
    {
        StationPoint Station { get; }
        double Offset { get; }
    }
}
