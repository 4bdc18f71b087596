namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of random fixed stakeout item.
    /// </summary>
    public interface IGCRandomFixedStakeoutItem : IGCStatusBarItem
    {
        /// <summary>
        /// Gets or sets if control should be in random mode(true) or fixed(false).
        /// </summary>
        bool IsRandom { get; set; }
    }
}
