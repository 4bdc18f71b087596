using System;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Testing.API;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI {
    /// <summary>
    /// Interface of map frame object.
    /// </summary>
    public interface IGCMapFrame : IGCUIControl, ITestMap {
        /// <summary>
        /// Gets or sets a value indicating whether this instance has a border.
        /// </summary>
        /// <value><c>true</c> if this instance has a border; otherwise, <c>false</c>.</value>
        bool HasBorder {
            // Switches the border drawn around this frame on or off.
            get;
            // Changing the border can change the area left for drawing the map.
            set;
        }

        /// <summary>
        /// Adds the control.
        /// </summary>
        /// <param name="control">The control.</param>
        void AddControl(IGCUIControl control);

        /// <summary>
        /// Gets or sets the map.
        /// </summary>
        /// <value>The map.</value>
        IGCMap Map {
            // Holds the map drawn in this frame; ChangeToMap switches to another map.
            get;
            // Setting a new map replaces the one in view; drawing operations added earlier stay
            // with the frame.
            set;
        }

        /// <summary>
        /// Cancels the animation.
        /// </summary>
        void CancelAnimation();

        /// <summary>
        /// Occurs when [map change handler].
        /// </summary>
        event MapChangeHandler mapChangeHandler;

        /// <summary>
        /// Occurs when [mouse move handler].
        /// </summary>
        event MousePositionUpdateEventHandler mousePositionUpdateHandler;

        /// <summary>
        /// Gets / Sets the map map setting handler.
        /// </summary>
        /// <value>The map setting handler.</value>
        Action mapSettingHandler {
            // Called when the map settings are requested from this frame; null means nothing
            // happens.
            get;
            // Only one handler is held, so assigning a new one replaces the previous one.
            set;
        }

        /// <summary>
        /// Gets / Sets the tap and hold action handler.
        /// </summary>
        /// <value>The tap and hold action handler.</value>
        Action<NLLocation> tapAndHoldActionHandler {
            // Receives the map location under a tap and hold, in map coordinates rather than
            // pixels.
            get;
            // Only one handler is held; assigning replaces, not adds.
            set;
        }

        /// <summary>
        /// Gets / Sets the drag action handler.
        /// </summary>
        /// <value>The drag action handler.</value>
        Action<NLExtents, bool> dragActionHandler {
            // Receives the extents covered by a drag together with a flag from the frame.
            get;
            // Only one handler is held; assigning replaces the previous one.
            set;
        }

        /// <summary>
        /// Set zoomRect mode.
        /// </summary>
        bool IsZoomRect {
            // When true a drag draws a zoom rectangle instead of moving the view.
            get;
            // Turn this off again after the zoom so that later drags go back to normal behavior.
            set;
        }

        /// <summary>
        /// Sets the converter.
        /// </summary>
        /// <param name="formatter">The formatter.</param>
        void SetConverter(IConverterContainer formatter);

        /// <summary>
        /// Activates this instance.
        /// </summary>
        void Activate();

        /// <summary>
        /// Deactivates this instance.
        /// </summary>
        void Deactivate();

        /// <summary>
        /// Sets the top edge.
        /// </summary>
        /// <param name="iTopEdge">The top edge.</param>
        void SetTopEdge(int iTopEdge);

        /// <summary>
        /// Sets the bottom edge.
        /// </summary>
        /// <param name="iBottomEdge">The bottom edge.</param>
        void SetBottomEdge(int iBottomEdge);

        /// <summary>
        /// Sets the left edge.
        /// </summary>
        /// <param name="iLeftEdge">The left edge.</param>
        void SetLeftEdge(int iLeftEdge);

        /// <summary>
        /// Sets the right edge.
        /// </summary>
        /// <param name="iRightEdge">The right edge.</param>
        void SetRightEdge(int iRightEdge);

        /// <summary>
        /// Converts from device distance to view distance
        /// </summary>
        /// <param name="pixels">distance int pixels</param>
        /// <returns>distance in view units</returns>
        double DeviceDistanceToView(int pixels);

        /// <summary>
        /// Converts from view distance to device distance
        /// </summary>
        /// <param name="dDistance">distance in view unit</param>
        int ViewToDeviceDistance(double dDistance);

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
        /// Changes to map.
        /// </summary>
        /// <param name="map">The map.</param>
        void ChangeToMap(IGCMap map);

        /// <summary>
        /// Pure background!
        /// </summary>
        /// <param name="bEnable"><c>true</c> if [borderless background bitmap]; otherwise, <c>false</c>.</param>
        void EnableBorderlessBackgroundBitmap(bool bEnable);

        /// <summary>
        /// Gets or sets the view text.
        /// </summary>
        /// <value>The view text.</value>
        NLSmartString ViewText {
            // Holds the scale and location text shown for this frame.
            get;
            // IGCMapBaseForm.SetViewText sets this text for the selected frame.
            set;
        }

        /// <summary>
        /// Gets or sets the catchpoint text.
        /// </summary>
        /// <value>The catchpoint text.</value>
        NLSmartString CatchPointText {
            // Holds the text shown for the caught point.
            get;
            // IGCMapBaseForm.SetCatchPointText sets this text for the selected frame.
            set;
        }

        /// <summary>
        /// Gets the top edge.
        /// </summary>
        int GetTopEdge {
            // Returns the value given to SetTopEdge.
            get;
        }
        /// <summary>
        /// Gets the bottom edge.
        /// </summary>
        int GetBottomEdge {
            // Returns the value given to SetBottomEdge.
            get;
        }
        /// <summary>
        /// Gets the left edge.
        /// </summary>
        int GetLeftEdge {
            // Returns the value given to SetLeftEdge.
            get;
        }
        /// <summary>
        /// Gets the right edge.
        /// </summary>
        int GetRightEdge {
            // Returns the value given to SetRightEdge.
            get;
        }
        /// <summary>
        /// Gets the height of the scalebar.
        /// </summary>
        int ScalebarHeight { get; }
    }

    /// <summary>
    /// Interface of an object drawing a map frame.
    /// </summary>
    public interface IGCMapFrameDrawer {
        /// <summary>
        /// Returns the frame whose content this drawer paints.
        /// </summary>
        IGCMapFrame GetMapFrame();
        /// <summary>
        /// Paints into the given rectangle, in pixels of g: x and y give the top-left corner, and
        /// width and height give the size.
        /// </summary>
        void Draw(System.Drawing.Graphics g, int x, int y, int width, int height);
    }
}
