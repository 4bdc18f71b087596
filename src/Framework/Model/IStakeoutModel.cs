using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.Model
{
    /// <summary>
    /// This is the central interface for all stakeout units such as roading, surface, pipe.
    /// </summary>
    public interface IStakeoutModel : IPositionMapModel
    {
        #region properties

        /// <summary>
        /// Name and code given to the stored staked point.
        /// </summary>
        NLSmartString StakePtName { get; set; }
        NLSmartString StakePtCode { get; set; }

        /// <summary>
        /// Feature code attribute stored with the staked point.
        /// </summary>
        FxlCodeAttribute FxlAttribute { get; set; }

        /// <summary>
        /// Top of stake which is the amount used to raise the likable base to.
        /// </summary>
        double TopOfStake { get; set; }

        #endregion properties

        #region methods

        /// <summary>
        /// The gpsLoc is an estimated position passed to the method in order to validate if it is closed to the working point. If it is not within then the point is not valid.
        /// </summary>
        bool IsPointStakeable(NLLocation gpsLoc);

        /// <summary>
        /// Get stakeout location if the location passed into the method is validated to be closed enough to the working point.
        /// </summary>
        /// <param name="gpsLoc">location to be validated</param>
        /// <returns>Null if measured location is null</returns>
        NLLocation GetStakeoutLoc(NLLocation gpsLoc);

        /// <summary>
        /// Gets a stakedPtGpsAttribnute.
        /// </summary>
        object GetStakedPtAttribute(ShapeAttribute attribute);

        /// <summary>
        /// Gets the various staked point Gps attributes from the model.
        /// </summary>
        System.Collections.Generic.IEnumerator<ShapeAttribute> GetStakedPtAttributes();

        /// <summary>
        /// The method is used to evaluate if the staking point is within a given position
        /// </summary>
        /// <param name="designLoc">target design point location</param>
        /// <param name="stakeoutPt">the staked point location</param>
        /// <param name="horzError">horizontal staking error</param>
        /// <param name="vertError">vertical (height) staking error</param>
        /// <returns>whether the point is in tolerance</returns>
        bool IsStakeoutPointInTolerance(NLLocation designLoc, NLLocation stakeoutPt,
            out double horzError, out double vertError);

        /// <summary>
        /// Builds the report for a point that has already been stored, unlike the position-based
        /// overload inherited from IPositionMapModel.
        /// </summary>
        Report GenerateReport(IGCPoint stkPoint);

        #endregion methods
    }
}
