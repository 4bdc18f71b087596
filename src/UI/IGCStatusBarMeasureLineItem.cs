namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Status bar item that shows the line measure method.
    /// </summary>
    public interface IGCStatusBarMeasureLineItem : IGCStatusBarItem
    {
    }
}
