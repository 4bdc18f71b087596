namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// This enumeration defines three types of stake out activites.
    /// </summary>
    public enum StakeOutType
    {
        /// <summary>
        /// These three values match the feature, catch point and location stakeout status items.
        /// </summary>
        stake_feature,
        /// <summary>
        /// Stakeout to a catch point.
        /// </summary>
        stake_catch_point,
        /// <summary>
        /// Stakeout to a location.
        /// </summary>
        stake_location
    }
}
