namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Defines a delegate to be called when the map for display in 3D view is changed
    /// </summary>
    /// <param name="m">the current map to display in 3D Map Control</param>
    public delegate void MapChangeHandler(IGCMapFrameDrawer m);
}
