using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of List View control.
    /// </summary>
    public interface IGCListViewControl : IGCUIControl
    {
        /// <summary>
        /// Adds a column to the show in the control.
        /// </summary>
        /// <param name="columnName">The name of the column to add.</param>
        void AddColumn(NLSmartString columnName);

        /// <summary>
        /// Gets the list of headers for the control.
        /// </summary>
        List<NLSmartString> ColumnHeaders { get; }

        /// <summary>
        /// Gets or sets the column header style of the control.
        /// </summary>
        System.Windows.Forms.ColumnHeaderStyle ColumnHeaderStyle { set; }

        /// <summary>
        /// Gets a value indicating whether or not to show the column headers on the control.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        bool ShowColumnHeaders { get; set; }

        /// <summary>
        /// Gets or sets a string containing text describing the control.
        /// </summary>
        NLSmartString LabelText { get; set; }

        /// <summary>
        /// Gets or sets the number of items to view.;
        /// </summary>
        int ViewableItemCount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not multi-selecting is enabled.
        /// </summary>
        bool MultiSelect { get; set; }

        /// <summary>
        /// Gets a list of the indices of all selected items.
        /// </summary>
        List<int> SelectedIndices { get; }

        /// <summary>
        /// Sets an image list to be used with the control.
        /// </summary>
        System.Windows.Forms.ImageList ImageList { set; }

        /// <summary>
        /// Adds a all the rows to the control.
        /// </summary>
        /// <param name="itemRow">List of all items for a row, index 0 is the primary item, the rest are the sub items for each columns</param>
        /// <returns>Return the index of the added item in the list.</returns>
        int AddItem(params INLFormattableSmartString[] itemRow);
      
        /// <summary>
        /// Set the image for a specified item in the list
        /// </summary>
        /// <param name="iIndex">the index in the list to set the image for</param>
        /// <param name="imageIndex">the index in the icon list for the icon to set for the specified index</param>
        void SetItemImage(int iIndex, int imageIndex);

        /// <summary>
        /// Sets the text color for the item.
        /// </summary>
        /// <param name="iIndex">The index.</param>
        /// <param name="color">The color.</param>
        void SetItemForeColor(int iIndex, System.Drawing.Color color);

        /// <summary>
        /// Removes the item from the list.
        /// </summary>
        /// <param name="iIndex">Index of the item to remove.</param>
        void RemoveItem(int iIndex);

        /// <summary>
        /// Selects a specific item in the list view.
        /// </summary>
        /// <param name="iIndex">The index of the item to select.</param>
        void SelectItem(int iIndex);

        /// <summary>
        /// Removes all items from the list view.
        /// </summary>
        void RemoveAll();

        /// <summary>
        /// Scrolls the contents of the ListView to ensure the specified item is visible within the control, adding columns if needed.
        /// </summary>
        /// <param name="index">The zero-based index of the item in the System.Windows.Forms.ListView.ListViewItemCollection that should be made visible</param>
        void EnsureVisible(int index);

        /// <summary>
        /// Gets the tag associated with the element at the index specified.
        /// </summary>
        /// <param name="iIndex">The index of the item whose tag is being queried.</param>
        /// <returns>An object tagged to the item specified.</returns>
        object GetItemTag(int iIndex);

        /// <summary>
        /// Gets the item count in the list view.
        /// </summary>
        /// <returns>The number of items in the list view.</returns>
        int GetItemCount();

        /// <summary>
        /// Sets the tag associated with the element at the index specified.
        /// </summary>
        /// <param name="iIndex">The index of the item whose tag is being set.</param>
        /// <param name="tag">A reference to the tag object to associate with the specified item.</param>
        void SetItemTag(int iIndex, object tag);

        /// <summary>
        /// The method to invode when values inside the indicated item has been activated on the client.
        /// </summary>
        /// <param name="activationType">The activation type that triggers the call.</param>
        /// <param name="itemActivateHandler">The delegate to invoke when activation is performed on the indicated item.</param>
        void SetActivationHandler(System.Windows.Forms.ItemActivation activationType, EventHandler itemActivateHandler);

        /// <summary>
        /// Occurs when [column click].
        /// </summary>
        event System.Windows.Forms.ColumnClickEventHandler ColumnClick;
    }
}
