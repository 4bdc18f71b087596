namespace Brimeto.TELMELIX.Framework.Converter
{
    /// <summary>
    /// Marker interface of every formatter (value to display text and back).
    /// </summary>
    public interface IFormatter
    {
    }
}
