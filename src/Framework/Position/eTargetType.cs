namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Kind of total station target.
    /// </summary>
    public enum eTargetType
    {
        CustomPrism,
    }
}
