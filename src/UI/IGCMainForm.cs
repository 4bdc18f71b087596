using Brimeto.TELMELIX.Testing.API;
using Brimeto.Notelib;
using Brimeto.TELMELIX.FeatureSet;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of GCMainForm.
    /// </summary>
    public interface IGCMainForm : IGCMapBaseForm
    {
        /// <summary>
        /// Refreshes the top bars.
        /// </summary>
        /// <param name="bBringToFrontNow">if set to <c>true</c> [b bring to front now].</param>
        void RefreshTopBars(bool bBringToFrontNow);

        /// <summary>
        /// Sets the feature controller.
        /// </summary>
        /// <param name="featureController">The feature controller.</param>
        void SetFeatureController(IFeatureController featureController);

        /// <summary>
        /// Adds the menu buttons.
        /// </summary>
        /// <param name="menuButtons">The menu buttons.</param>
        void AddMenuButtons(IGCUIControl[] menuButtons);

        /// <summary>
        /// Adds the topbar control.
        /// </summary>
        /// <param name="control">The control.</param>
        void AddTopbarControl(IGCToolbar control);

        /// <summary>
        /// Removes the topbar control.
        /// </summary>
        /// <param name="control">The control.</param>
        void RemoveTopbarControl(IGCToolbar control);

        /// <summary>
        /// Removes all top controls.
        /// </summary>
        void RemoveAllTopControls();

        /// <summary>
        /// Displays the menu.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="title">The title.</param>
        /// <param name="IsMainMenu">if set to <c>true</c> the menu is the main menu.</param>
        void DisplayMenu(IGCMenuItem[] items,INLFormattableSmartString title, bool IsMainMenu);
        
        /// <summary>
        /// Adds the left bar.
        /// </summary>
        /// <param name="toolbar">The leftbar to be added.</param>
        void AddLeftbar(IToolbar toolbar);
        
        /// <summary>
        /// Removes all left bars.
        /// </summary>
        void RemoveAllLeftbars();

        /// <summary>
        /// Removes the menu buttons.
        /// </summary>
        void RemoveMenuButtons();

        /// <summary>
        /// Showings the menus.
        /// </summary>
        bool ShowingMenus();
        
        /// <summary>
        /// Invalidate the top bars
        /// </summary>
        void InvalidateTopBars();
        
        /// <summary>
        /// Add ligh menu bars.
        /// </summary>
        /// <param name="leftbar">The light bar to be added.</param>
        void AddLightbar(IToolbar leftbar);

        /// <summary>
        /// Gives the top edge of the left bars in pixels, so other elements can be laid out against
        /// the bars added through AddLeftbar or AddLightbar.
        /// </summary>
        int GetLeftbarTop();
    }
}
