using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.Model
{
    /// <summary>
    /// This is the central interface for all stakeout based on a working working plane.
    /// </summary>
    public interface IStakeoutPlaneModel : IPositionMapModel, IStakeoutModel
    {
        #region properties

        /// <summary>
        /// Plane the working position is projected onto when computing stakeout and cut/fill.
        /// </summary>
        IPlane WorkingPlane { get; }

        #endregion properties
    }
}
