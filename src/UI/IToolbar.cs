using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Testing.API;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Defines the toolbar orientation.
    /// <param name="horizontal"> the horizontal orientation of the toolbar</param>
    /// <param name="vertical"> we want to have a list aproach
    /// vertical is used intentionally, for the case of adding it as the Utility toolbar
    /// because it will be in a panel that has a Horizontal linear layout!</param>
    /// </summary>
    public enum ToolbarOrientation { horizontal, vertical };
    /// <summary>
    /// IToolbar is an object that will contain any type of other Controls horizontally or vertically
    /// and show them, controls can be added or removed from it.
    /// </summary>
    public interface IToolbar : IGCUIControl, IDisposable, ITestableElement
    {

        /// <summary>
        /// If Horizontal is set, the controls will appear horizontally and
        /// if Vertical is set the controls will appear vertically.
        /// </summary>
        ToolbarOrientation Orientation { get; set; }

        /// <summary>
        /// Gets all controls.
        /// </summary>
        IEnumerable<IGCUIControl> GetControls();

        /// <summary>
        /// Adds one control
        /// </summary>
        void AddControl(IGCUIControl control);

        /// <summary>
        /// removes oen control
        /// </summary>
        void RemoveControl(IGCUIControl control);

        /// <summary>
        /// Removes all controls
        /// </summary>
        void RemoveAll();
    }
}
