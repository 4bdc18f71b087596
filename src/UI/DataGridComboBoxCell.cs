using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Utilities;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Represents a combobox cell in a SuperGrid
    /// </summary>
    public class DataGridComboBoxCell : BaseDataGridDynamicCell
    {
        /// <summary>
        /// Specifies whether the combobox should open on the focus event
        /// </summary>
        private readonly bool bOpenComboBoxOnFocus;

        /// <summary>
        /// Custom value for combobox cell to show (e.g. "Mixed" or "Various" text for multiple responses)
        /// </summary>
        private readonly NLSmartString customLabelText;

        /// <summary>
        /// The current value of the combobox
        /// </summary>
        private EntryItem<int> currentValue;

        /// <summary>
        /// The list of available items
        /// </summary>
        private readonly EntryItemList<int> items;

        /// <summary>
        /// Event handler to notify the client if the user has selected a different item from the combobox
        /// </summary>
        private readonly DataGridComboBoxSelectItemChangedEventHandler selectItemChangedHandler;

        /// <summary>
        /// Event handler to return list of disabled combo box items. Parameters are (cell, iCurrentRow, iCurrentCol)
        /// </summary>
        private readonly DataGridGetDisabledItemsHandler getDisabledItemsHandler;

        /// <summary>
        /// Is the cell read-only
        /// </summary>
        private bool isReadOnly;

        #region Properties

        /// <summary>
        /// The CellType
        /// </summary>
        public override DataGridDynamicCellTypes CellType
        {
            get
            {
                return DataGridDynamicCellTypes.ComboBox;
            }
        }

        /// <summary>
        /// Specifies whether the cell is read-only or not
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return isReadOnly;
            }
            set
            {
                isReadOnly = value;
            }
        }

        /// <summary>
        /// Specifies whether the combobox should open on the focus event
        /// </summary>
        public bool OpenComboBoxOnFocus
        {
            get { return bOpenComboBoxOnFocus; }
        }

        /// <summary>
        /// The current value of the combobox
        /// </summary>
        public EntryItem<int> CurrentValue
        {
            get
            {
                return currentValue;
            }
            set
            {
                // Assigning here does not raise the selection-changed handler; callers notify
                // separately through NotifySelectItemChanged.
                currentValue = value;
            }
        }

        /// <summary>
        /// The list of available items
        /// </summary>
        public EntryItemList<int> Items
        {
            get
            {
                return items;
            }
        }


        #endregion


        /// <summary>
        /// Notify the client if the user has selected a different item from the combobox
        /// </summary>
        /// <param name="iCurrentRow">The current row</param>
        /// <param name="iCurrentCol">The current column</param>
        public void NotifySelectItemChanged(int iCurrentRow, int iCurrentCol)
        {
            // A null handler makes notification a no-op, so cells built without a listener can
            // still be edited without any check at the call site.
            if (selectItemChangedHandler == null)
            {
                return;
            }

            // Only the cell and its position are passed; the handler reads the new choice from
            // CurrentValue, so that must be set before this call.
            selectItemChangedHandler(this, iCurrentRow, iCurrentCol);
        }

        /// <summary>
        /// Gets the list of disabled combo box items
        /// </summary>
        /// <param name="cell">The cell that the combo box is in</param>
        /// <param name="iCurrentRow">The current row</param>
        /// <param name="iCurrentCol">The current column</param>
        public System.Collections.Generic.IEnumerable<EntryItem<int>> GetDisabledItems(DataGridComboBoxCell cell, int iCurrentRow, int iCurrentCol)
        {
            if (getDisabledItemsHandler != null)
            {
                // The cell passed in is forwarded as given and is not forced to be this instance,
                // so the handler sees whichever cell the caller names.
                return getDisabledItemsHandler(cell, iCurrentRow, iCurrentCol);
            }
            // Null, not an empty sequence, is returned when no handler was supplied, so callers
            // must check for null before enumerating.
            return null;
        }

        /// <summary>
        /// Displays Custom Text or combobox selected item
        /// </summary>
        public override string ToString()
        {
            // A non-null custom label always wins over the selected item, so a cell built with
            // "Mixed" keeps showing that text even after CurrentValue is changed. When the label
            // is null, currentValue must be non-null or this call throws.
            return this.customLabelText != null ? this.customLabelText.ToString() : currentValue.ToString();
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="initialValue">The initial value of the combobox</param>
        /// <param name="items">The list of items</param>
        /// <param name="selectItemChangedHandler">Event handler to notify the client if the user has selected a different item from the combobox</param>
        /// <param name="getDisabledItemsHandler">Event handler to return list of disabled combo box items. Parameters are (cell, iCurrentRow, iCurrentCol)</param>
        /// <param name="bOpenComboBoxOnFocus">Specifies whether the combobox should open on the focus event</param>
        /// <param name="customLabelText">Custom value for combobox cell to show (e.g. "Mixed" or "Various" text for multiple responses)</param>
        /// <param name="colHeaderText">Column Header Text</param>
        public DataGridComboBoxCell(EntryItem<int> initialValue,
                                    EntryItemList<int> items,
                                    DataGridComboBoxSelectItemChangedEventHandler selectItemChangedHandler,
                                    DataGridGetDisabledItemsHandler getDisabledItemsHandler,
                                    bool bOpenComboBoxOnFocus,
                                    NLSmartString customLabelText,
                                    NLSmartString colHeaderText)
            : base(colHeaderText)
        {
            // Every combobox cell starts editable; read-only state is set afterwards through the
            // property, as it is the only field here that is neither readonly nor the current
            // value.
            this.IsReadOnly = false;

            // The initial value is stored as given, with no check that it appears in items, and it
            // may be null when a custom label covers the display.
            this.currentValue = initialValue;
            // The list reference is kept rather than copied, so later changes made by the caller
            // to that list show up in this cell.
            this.items = items;
            this.selectItemChangedHandler = selectItemChangedHandler;
            this.bOpenComboBoxOnFocus = bOpenComboBoxOnFocus;
            this.getDisabledItemsHandler = getDisabledItemsHandler;

            // Pass null here to display the selected item instead of a fixed label.
            this.customLabelText = customLabelText;
        }
    }
}
