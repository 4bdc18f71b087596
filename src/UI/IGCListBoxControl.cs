using System.Collections.Generic;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// interface of List box control.
    /// </summary>
    public interface IGCListBoxControl : IGCUIControl
    {
        /// <summary>
        /// Gets or sets the list of columns to be displayed on the form.
        /// </summary>
        List<INLFormattableSmartString> ColumnHeaders { get; set; }

        /// <summary>
        /// Gets the row count on the list box control
        /// </summary>
        int RowCount { get; }

        /// <summary>
        /// Gets or sets a string containing text describing the control.
        /// </summary>
        NLSmartString LabelText { get; set; }
        /// <summary>
        /// Gets or sets the size of the view.
        /// This only has a meaning when AutoHeight is true
        /// </summary>
        /// <value>The size of the view.</value>
        int ViewableRowCount { get; set; }

        /// <summary>
        /// Gets or sets a boolean value indicating whether the list box will always
        /// size its display based on the content.
        /// </summary>
        /// <value><c>true</c> if [AutoHeight is on]; otherwise, <c>false</c>.</value>
        bool AutoHeight{ get; set; }
        
        /// <summary>
        /// Gets or sets the selected item in the list box.
        /// </summary>
        INLFormattableSmartString SelectedItem { get; set; }

        /// <summary>
        /// Gets the object tag associated with the selected item.
        /// </summary>
        object SelectedItemTag {get;}
        
        /// <summary>
        /// Gets or sets the selected index in the list box.
        /// </summary>
        int SelectedIndex { get; set; }

        /// <summary>
        /// Gets or sets a reference to the data source containing values to be displayed
        /// </summary>
        IList<INLFormattableSmartString> DataSource { get; set; }
        
        /// <summary>
        /// Adds an items to the control. The provided items are added as subitems on the control.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <returns>The item index where the row was added.</returns>
        int AddRow(INLFormattableSmartString[] items);     

        /// <summary>
        /// Adds an item to the control.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>The item index where the row was added.</returns>
        int AddRow(INLFormattableSmartString item);

        /// <summary>
        /// Adds the items to the control. 
        /// The provided items are added as subitems on the client with the provided object tagged to the new item. 
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="tagObject">The tag object.</param>
        /// <returns>The item index where the row was added.</returns>
        int AddRow(INLFormattableSmartString[] items, object tagObject);        

        /// <summary>
        /// Adds an item to the control that will be tagged with the provided tag object.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="tagObject">The tag object.</param>
        /// <returns>The item index where the row was added.</returns>
        int AddRow(INLFormattableSmartString item, object tagObject);
        
        /// <summary>
        /// Occurs when displayed column is clicked.
        /// </summary>
        event System.Windows.Forms.ColumnClickEventHandler ColumnClick;
        
        /// <summary>
        /// Removes all items from the control.
        /// </summary>
        void RemoveAll();
     
        /// <summary>
        /// Freezes the UI of the control to batch insertion of elements.
        /// </summary>
        void BeginUpdate();

        /// <summary>
        /// Unfreezes the user interface of the control to allow display of the new elements.
        /// </summary>
        void EndUpdate();  
    }
}
