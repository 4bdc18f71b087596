/*
 * Gives a catch-point stakeout feature's model and the last direction angle it used.
 */
using Brimeto.TELMELIX.Framework.Model;

namespace Brimeto.TELMELIX.FeatureSet
{
    public interface IStakeoutCatchPointFeature
    {
        double LastDirectionAngle { get; }
        IStakeoutCatchPointModel CatchPointModel { get; }
    }
}
