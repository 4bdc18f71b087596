using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.Model
{
    /// <summary>
    /// This is the central interface for all Multi-Stake Catch Points stakeout.
    /// </summary>
    public interface IStakeoutMultiStakeCatchpointModel : IPositionMapModel
    {
        #region properties

        /// <summary>
        /// The reference stakeout catch point.
        /// </summary>
        IStakeoutCatchPointModel RefCatchPointModel { get; }

        /// <summary>
        /// Measured Catch Point Location.
        /// </summary>
        NLLocation MeasuredCatchPointLocation { get; }

        /// <summary>
        /// Staking Location.
        /// </summary>
        NLLocation StakingLocation { get; }

        #endregion properties

        #region methods

        /// <summary>
        /// Appends extra information to the logfile.
        /// </summary>
        void GenerateExtraLogInformation(Report report);

        #endregion methods
    }
}
