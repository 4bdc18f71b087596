/*
 * Exposes the object being staked, the one staked before it, and the elevation to stake to.
 */
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.FeatureSet
{
    public interface IStakeoutPointOrLineStartFeature
    {
        IGCShapeObject StakingObject { get; }
        IGCShapeObject PrevStakingObject { get; }
        double StakePointElevation { get; }
    }
}
