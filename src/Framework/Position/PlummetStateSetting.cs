namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// State the laser plummet of the instrument is set to.
    /// </summary>
    public enum PlummetStateSetting
    {
        Auto,
    }
}
