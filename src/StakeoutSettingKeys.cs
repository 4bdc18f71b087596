/// <summary>
/// Holds string constants that name stakeout settings, and each key's text equals its constant's
/// name except for the last two keys.
/// </summary>
internal class StakeoutSettingKeys
{
    #region ShownStakeoutParams

    public const string ShownStakeoutParams = "ShownStakeoutParams";
    public const string HorzTolerance = "HorzTolerance";
    public const string StakePlacement = "StakePlacement";
    public const string WorkingStakeLength = "WorkingStakeLength";
    public const string CutFillInterval = "CutFillInterval";
    public const string BottomOfStake = "BottomOfStake";
    public const string TopOfStake = "TopOfStake";
    public const string TopOfStakePoleHt = "TopOfStakePoleHt";
    public const string ElevationDerivationMethod = "ElevationDerivationMethod";
    public const string StationInterval = "StationInterval";
    /// <summary>
    /// Here and on the next key, the key text puts underscores between words, so it differs from
    /// the constant's name and should be taken from this value.
    /// </summary>
    public const string StationAdvanceMethod = "Station_Advance_Method";
    public const string TangentPointMethod = "Tangent_Point_Method";

    #endregion ShownStakeoutParams
}
