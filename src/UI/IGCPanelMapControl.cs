using System.Windows.Forms;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Testing.API;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of panel map control.
    /// </summary>
    public interface IGCPanelMapControl : IGCUIControl, ITestMap
    {

        /// <summary>
        /// Gets / Sets the map.
        /// </summary>
        /// <value>The map.</value>
        IGCMap Map { get; set; }

        /// <summary>
        /// Gets the map frame.
        /// </summary>
        IGCMapFrame MapFrame { get; }

        /// <summary>
        /// Determines whether [show switch view button].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show switch view button]; otherwise, <c>false</c>.
        /// </value>
        bool ShouldShowSwitchViewButton { get; set; }

        /// <summary>
        /// Sets the switch view button handler.
        /// </summary>
        /// <value>The switch view button handler.</value>
        System.Func<bool> SwitchViewButtonHandler { set; }

        /// <summary>
        /// sets the switch view button.
        /// </summary>
        /// <param name="bFirstView">if set to <c>true</c> [b first view].</param>
        void SetSwitchViewButton(bool bFirstView);

        /// <summary>
        /// Adds the drawing operations.
        /// </summary>
        /// <param name="drawOperations">The draw operations.</param>
        void AddDrawingOperations(IGCMapGraphicDrawOperations drawOperations);

        /// <summary>
        /// Removes the drawing operations.
        /// </summary>
        /// <param name="drawOperations">The draw operations.</param>
        void RemoveDrawingOperations(IGCMapGraphicDrawOperations drawOperations);

        /// <summary>
        /// Sets the map init extents.
        /// </summary>
        /// <param name="extents">The extents.</param>
        void SetMapInitExtents(NLExtents extents);

        /// <summary>
        /// Converts from device distance to view distance.
        /// </summary>
        /// <param name="pixels">The pixels.</param>
        /// <returns>distance in view units</returns>
        double DeviceDistanceToView(int pixels);

        /// <summary>
        /// Occurs when [mouse move handler].
        /// </summary>
        event MousePositionUpdateEventHandler mousePositionUpdateHandler;

        /// <summary>
        /// /Gets / Sets the key down actions.
        /// </summary>
        KeyEventHandler KeyDownActions { get; set; }

        /// <summary>
        /// Adds the left bar.
        /// </summary>
        /// <param name="leftbar">The leftbar to be added.</param>
        void AddLeftbar(IToolbar leftbar);

        /// <summary>
        /// Removes all left bars.
        /// </summary>
        void RemoveAllLeftbars();
    }
}
