namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Empty control that keeps space between other controls.
    /// </summary>
    public interface IGCStaticSpacerControl : IGCUIControl
    {
    }
}
