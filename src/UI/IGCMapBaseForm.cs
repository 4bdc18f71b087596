using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Testing.API;
using Brimeto.Notelib;
namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of base map form.
    /// </summary>
    public interface IGCMapBaseForm : IGCForm, ITestDialog, ITestTranslatableForm
    {
        /// <summary>
        /// Gets all the map frames.
        /// </summary>
        /// <value>All the map frames.</value>
        List<IGCMapFrame> MapFrames { get; }

        /// <summary>
        /// Removes all controls.
        /// </summary>
        void RemoveAllControls();
        
        /// <summary>
        /// Adds the map frame to the form. Max 4 map frames can be added.
        /// </summary>
        /// <param name="mapFrame">The map frame.</param>
        void AddMapFrame(IGCMapFrame mapFrame);

        /// <summary>
        /// Adds a control to the mapframes cover area. The provided cover is added at the top of any controls
        /// added to the individual map frames.
        /// </summary>
        /// <param name="coverControl">The control to be added as mapFrame covers.</param>
        void AddMapCoverControl(IGCUIControl coverControl);

        /// <summary>
        /// Initializes the map frames for any additional controls to be added
        /// after adding map frames is complete.
        /// </summary>
        void InitMapFrames();

        /// <summary>
        /// Add enter key.
        /// </summary>
        /// <param name="enterKey">The enter key.</param>
        void AddEnterKey(IGCBitmapButtonControl enterKey);


        /// <summary>
        /// Adds the dual right buttons.
        /// </summary>
        /// <param name="firstButton">The first button.</param>
        /// <param name="secondButton">The second button.</param>
        void AddDualRightButtons(IGCBitmapButtonControl firstButton, IGCBitmapButtonControl secondButton);

        /// <summary>
        /// Adds a status item the the status bar.
        /// </summary>
        /// <param name="item">The GC UI control to be added to the status bar.</param>
        void AddStatusBarItem(IGCStatusBarItem item);

        /// <summary>
        /// Adds an array of items the the status bar.
        /// </summary>
        /// <param name="items">The GC UI controls to be added to the status bar.</param>
        void AddStatusBarItems(IGCStatusBarItem[] items);

        /// <summary>
        /// Removes the status bars.
        /// </summary>
        void RemoveStatusBars();

        /// <summary>
        /// Suspends the layout.
        /// </summary>
        void SuspendLayout();

        /// <summary>
        /// Resumes the layout.
        /// </summary>
        void ResumeLayout();


        /// <summary>
        /// Hide the map buttons.
        /// </summary>
        void HideMapButtons();

        /// <summary>
        /// Show the map buttons.
        /// </summary>
        void ShowMapButtons();

        /// <summary>
        /// Is the mouse click out of area.
        /// </summary>
        /// <remarks>Check if we should set the map frame to deactivate.</remarks>
        /// <param name="pointOnScreen">The point on screen.</param>
        bool IsMouseClickOutOfArea(System.Drawing.Point pointOnScreen);

        /// <summary>
        /// sets the switch view button.
        /// </summary>
        /// <remarks>The Get View button will either show: Get First View or Get Second View</remarks>
        /// <param name="bFirstView">if set to <c>true</c> [firxt view].</param>
        void SetSwitchViewButton(bool bFirstView);

        /// <summary>
        /// Determines whether [show switch view button].
        /// </summary>
        bool ShowSwitchViewButton { get; set; }

        /// <summary>
        /// Sets the scale and location text of the selected map frame.
        /// </summary>
        /// <param name="viewText">The view text.</param>
        void SetViewText(NLSmartString viewText);
        
        /// <summary>
        /// Sets the text of caught point.
        /// </summary>
        /// <param name="sCpText">The caught point text.</param>
        void SetCatchPointText(NLSmartString sCpText);

        /// <summary>
        /// Sets the switch view button handler.
        /// </summary>
        Func<bool> SwitchViewButtonHandler { set; }
    }
}
