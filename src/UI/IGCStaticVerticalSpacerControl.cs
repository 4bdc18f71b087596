namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Empty control of a given height that keeps vertical space between other controls.
    /// </summary>
    public interface IGCStaticVerticalSpacerControl : IGCUIControl
    {
    }
}
