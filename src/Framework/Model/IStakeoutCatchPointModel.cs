using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.Model
{
    /// <summary>
    /// This interface is for catching hinge point on a plane and model changes and dynamic states.
    /// </summary>
    public interface IStakeoutCatchPointModel : IPositionMapModel, IStakeoutModel
    {
        #region properties

        /// <summary>
        /// Current slope at the working position
        /// </summary>
        IXSectionSlope WorkingSlope { get; }

        /// <summary>
        /// Hinge point for catch point
        /// </summary>
        NLLocation HingeLocation { get; }

        /// <summary>
        /// The azimuth of two points from hinge point to working point if working point is a 3D point
        /// </summary>
        double HingeAzimuth { get; }

        #endregion properties

        #region methods

        /// <summary>
        /// Validate before report item gets generated
        /// </summary>
        /// <param name="measuredLoc">measured location</param>
        ReportGroupItem GetReportGroupItem(uint nDisplayOp, NLLocation measuredLoc);

        /// <summary>
        /// Validate before report item gets generated
        /// </summary>
        /// <param name="catchPtLoc">calculated catch point</param>
        /// <param name="measuredLoc">measured location</param>
        ReportGroupItem GetReportGroupItem(uint nDisplayOp, NLLocation catchPtLoc, NLLocation measuredLoc);

        /// <summary>
        /// Used for cutFill calculation Given a location calculate its cut fill location and return it.
        /// </summary>
        NLLocation GetCutFillLoc(NLLocation gpsLoc);

        /// <summary>
        /// Returns the slope applied at the given position, which can differ from WorkingSlope as
        /// the position moves.
        /// </summary>
        double SlopeUsed(NLLocation gpsLoc);

        /// <summary>
        /// Fills the staked point attributes using the multi-stake model, whose RefCatchPointModel
        /// points back to a catch point model.
        /// </summary>
        void GenerateStakePtAttributes(IStakeoutMultiStakeCatchpointModel model);

        #endregion methods
    }
}
