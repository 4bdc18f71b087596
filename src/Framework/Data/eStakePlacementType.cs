namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Where the stake is placed, as stored in StakeoutSettingArgs.StakePlacement.
    /// </summary>
    public enum eStakePlacementType
    {
        stakePlacement_bottom = 0,
        stakePlacement_top = 1,
    }
}
