namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// How the prism constant of a target is given.
    /// </summary>
    public enum ePrismMode
    {
        eCustomPrismConstant,
    }
}
