namespace Brimeto.TELMELIX.Testing.API
{
    /// <summary>
    /// The kind of tap test automation sends to a map.
    /// </summary>
    public enum MouseTapType
    {
    }
}
