namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Bitmap button that stays pressed until it is pressed again.
    /// </summary>
    public interface IGCStickyBitmapButtonControl : IGCBitmapButtonControl
    {
    }
}
