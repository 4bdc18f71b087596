namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Kind of GPS setup connected to.
    /// </summary>
    public enum ConnectionType
    {
        Mobile,
    }
}
