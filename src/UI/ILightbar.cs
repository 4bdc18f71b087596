namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Light bar that shows how far the position is off the target.
    /// </summary>
    public interface ILightbar
    {
    }
}
