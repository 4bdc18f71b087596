/*
 * A stakeout feature that also gives its stakeout point before any adjustment.
 */
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.FeatureSet
{
    public interface IStakeoutFeature : IFeature
    {
        IGCPoint UnadjustedStakeoutPoint { get; }
    }
}
