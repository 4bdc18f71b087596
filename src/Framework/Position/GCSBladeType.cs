namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Blade type of a machine receiver.
    /// </summary>
    public enum GCSBladeType
    {
        Unknown,
    }
}
