namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Status bar item that shows the point measure method.
    /// </summary>
    public interface IGCStatusBarMeasurePointItem : IGCStatusBarItem
    {
    }
}
