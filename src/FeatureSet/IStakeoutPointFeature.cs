/*
 * A point stakeout feature with a settable target point and a flag telling whether an offset
 * applies.
 */
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Model;

namespace Brimeto.TELMELIX.FeatureSet
{
    public interface IStakeoutPointFeature : IFeature, IStakeoutFeature
    {
        IGCPoint StakeoutPoint { get; set; }

        bool HasOffset { get; }
    }
}
