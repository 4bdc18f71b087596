/*
 * Collects the key names for stakeout settings as compile-time string constants, so every caller
 * uses one spelling for each key.
 */
namespace Brimeto.TELMELIX.Base
{
    class StakeoutSettingNames
    {
        /// <summary>
        /// Unlike every other constant here, this value differs from its field name, so a text
        /// search for this key must use "ShownStakeoutParams".
        /// </summary>
        public const string StakeoutArgs = "ShownStakeoutParams";
        public const string HorzTolerance = "HorzTolerance";
        public const string VertTolerance = "VertTolerance";
        public const string StakePlacement = "StakePlacement";
        public const string WorkingStakeLength = "WorkingStakeLength";
        public const string CutFillInterval = "CutFillInterval";
        public const string BottomOfStake = "BottomOfStake";
        public const string TopOfStake = "TopOfStake";
        public const string TopOfStakePoleHt = "TopOfStakePoleHt";
        public const string ElevationDerivationMethod = "ElevationDerivationMethod";
        public const string StationInterval = "StationInterval";
        public const string Station_Advance_Method = "Station_Advance_Method";
        public const string Tangent_Point_Method = "Tangent_Point_Method";
    }
}
