namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Values follow declaration order, so MediumShort and MediumLong come after Medium
    /// numerically; numeric order is not size order.
    /// </summary>
    public enum UIControlWidthType
    {
        /// <summary>
        /// For button of one character, and also almost for all fields
        /// </summary>
        Short = 0,
        /// <summary>
        /// For dropdown small list and also for some fields
        /// </summary>
        Medium,
        /// <summary>
        /// For dropdown small list
        ///For project description fields
        /// </summary>
        MediumShort,
        MediumLong,
        /// <summary>
        /// For dropdown large box and project name control
        /// </summary>
        Long,
        Full,
    }
}
