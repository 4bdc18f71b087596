using System;
using System.Collections.Generic;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// A control for selecting pre-defined options through a combobox.
    /// </summary>
    public interface IGCComboBoxControl : IGCUIControl
    {
        /// <summary>
        /// A string containing text describing the control.
        /// </summary>
        NLSmartString LabelText
        {
            // Holds the heading that describes the choice; the selection itself is read through
            // SelectedItem or SelectedIndex.
            get;
            set;
        }

        /// <summary>
        /// Determines if the control spans the entire width of the controls it contains or is size to its content.
        /// </summary>
        UIControlWidthType WidthType
        {
            // Chooses between spanning the full width of the containing layout and sizing to the
            // content.
            get;
            set;
        }

        /// <summary>
        /// Enables or disables the favorite flag.
        /// </summary>
        bool FavoriteEnabled
        {
            // Switches on the favorite flag that items added through the tagging AddItem overloads
            // can carry.
            get;
            set;
        }

        /// <summary>
        /// Enables or disables the link flag.
        /// </summary>
        bool LinkEnabled
        {
            // Switches on the link flag that items added through the tagging AddItem overloads can
            // carry.
            get;
            set;
        }

        /// <summary>
        /// The currently selected item as a string.
        /// </summary>
        INLFormattableSmartString SelectedItem
        {
            // Gives the selection as text; it names the same entry as SelectedIndex, so setting
            // one moves the other.
            get;
            set;
        }

        /// <summary>
        /// The currently selected item as an index.
        /// </summary>
        int SelectedIndex
        {
            // Gives the selection as a position in Items, the same position that AddItem returns
            // for an entry.
            get;
            set;
        }

        /// <summary>
        /// The source list from which items are selected.
        /// </summary>
        IList<INLFormattableSmartString> DataSource
        {
            // Write-only, so callers keep their own reference to the list and read the current
            // entries through Items.
            set;
        }

        /// <summary>
        /// The elements contained in the list from which items can be selected.
        /// </summary>
        IEnumerable<INLFormattableSmartString> Items { get; }
        
        /// <summary>
        /// Determines whether [auto popup in task].
        /// This is a work around used in enterfeaturecoordinate.cs and taskdistanceinputcontrol.cs.
        /// </summary>
        /// <value>
        /// <c>true</c> if [auto popup in task]; otherwise, <c>false</c>.
        /// </value>
        bool AutoPopupInTask { get; set; }

        /// <summary>
        /// Adds the specified item the control.
        /// </summary>
        /// <param name="item">The item to add.</param>
        /// <returns>The position of the new element in the presentation control.</returns>
        int AddItem(INLFormattableSmartString item);

        /// <summary>
        /// Adds the specified item to the control tagging the item with the use of either a favorite 
        /// flag or a link flag.
        /// </summary>
        /// <param name="item">The item to add.</param>
        /// <param name="bFavoriteItem">True if the item is flagged.</param>
        /// <param name="bLinkItem">Item is linked at left side.</param>
        /// <returns>The position of the new element in the presentation control.</returns>
        int AddItem(INLFormattableSmartString item, bool bFavoriteItem, bool bLinkItem);

        /// <summary>
        /// Adds the specified item to the control tagging the item with the use of either a favorite 
        /// flag or a link flag.
        /// </summary>
        /// <param name="item">The item to add.</param>
        /// <param name="bFavoriteItem">True if the item is flagged.</param>
        /// <param name="bLinkItem">Item is linked at left side.</param>
        /// <param name="bDrawUnderLine">The b draw under line.</param>
        /// <returns>The position of the new element in the presentation control.</returns>
        int AddItem(INLFormattableSmartString item, bool bFavoriteItem, bool bLinkItem, bool bDrawUnderLine);
        /// <summary>
        /// Remove an item from the list of all available items.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        void RemoveItem(INLFormattableSmartString item);

        /// <summary>
        /// Removes all items from the control.
        /// </summary>
        void RemoveAll();

        /// <summary>
        /// Enables or disables the specified item.
        /// </summary>
        /// <param name="item">The item to be enabled or disabled.</param>
        /// <param name="bEnabled">True if the item should be enabled.</param>
        /// <returns>True if the item was found in the collection.</returns>
        bool EnableItem(INLFormattableSmartString item, bool bEnabled);
 
        /// <summary>
        /// Occurs when the selected item has been changed.
        /// </summary>
        event EventHandler OnSelectedItemChanged;

        /// <summary>
        /// Adds the bitmap button.
        /// </summary>
        /// <param name="bitmapButton">The bitmap button.</param>
        void AddBitmapButton(IGCBitmapButtonControl bitmapButton);

        /// <summary>
        /// Simulate clicking a button on the control to open the combobox.
        /// </summary>
        void OpenComboBox();

        /// <summary>
        /// Attaches the list of controls this specified index.
        /// </summary>
        /// <param name="nItemIndex">Index of the n item.</param>
        /// <param name="controls">The controls.</param>
        void AttachControls(int nItemIndex, IGCUIControl[] controls);

        /// <summary>
        /// Attaches the controls using the provided handle update callbacks to this specified index.
        /// </summary>
        /// <param name="nItemIndex">Index of the n item.</param>
        /// <param name="controlDelegates">The control delegates.</param>
        void AttachControls(int nItemIndex, AttachControlDelegate controlDelegates);

        /// <summary>
        /// Set selected index and refresh without triggering item changed events
        /// </summary>
        /// <param name="nItemIndex">Index of the n item.</param>
        void SetSelectedIndexAndRefresh(int nItemIndex);

        /// <summary>
        /// Occurs before show drop down.
        /// </summary>
        event EventHandler OnBeforeShowDropDown;
    }
}
