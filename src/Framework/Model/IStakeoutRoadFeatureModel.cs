using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Model
{
    /// <summary>
    /// Fixed keeps the designed horizontal offset; Random lets the offset follow the measured
    /// position.
    /// </summary>
    public enum StakeHorizontalOffset
    {
        Fixed,
        Random
    }

    /// <summary>
    /// This is the central interface for all road features during the stakeout because road features are associated with some offsets.
    /// </summary>
    public interface IStakeoutRoadFeatureModel : IPositionMapModel, IStakeoutModel, IStakeoutRoadModel
    {
        /// <summary>
        /// The dual segment and random offset checks decide whether GetDualProjStakeoutLoc or the
        /// plain GetStakeoutLoc applies.
        /// </summary>
        bool IsDualSegmentOffsetApplied();
        bool IsRandomOffsetApplied();
        NLLocation GetDualProjStakeoutLoc(NLLocation gpsLoc);

        StakeHorizontalOffset HorizontalOffsetType { get; }
        /// <summary>
        /// Returns false when no offsets can be derived from measuredLoc; the out values are then
        /// not meaningful.
        /// </summary>
        bool GetHorzAndVertOffsets(NLLocation measuredLoc, out double dHorzOffset, out double dVertOffset);
        /// <summary>
        /// errMsg carries the text to show the user when the result is false.
        /// </summary>
        bool IsGuideLineOffsetValid(NLLocation measuredLoc, out NLSmartString errMsg);
    }
}
