namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Type of the GPS antenna.
    /// </summary>
    public enum AntennaType
    {
        ATT_HEMISPHERICAL,
    }
}
