using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// A grid displaying the rows of a data table in configurable columns.
    /// </summary>
    public interface IGCDataGrid : IGCUIControl
    {
        /// <summary>
        /// Gets or sets the height type of the grid.
        /// </summary>
        UIControlHeightType HeightType { get; set; }

        /// <summary>
        /// Gets or sets the width type of the grid.
        /// </summary>
        UIControlWidthType WidthType { get; set; }

        /// <summary>
        /// Adds a text column.
        /// </summary>
        /// <param name="headerText">The header text.</param>
        /// <param name="mappingName">Name of the mapping.</param>
        /// <returns>The text column.</returns>
        IGCDataGridColumn AddTextColumn(INLFormattableSmartString headerText, string mappingName);

        /// <summary>
        /// Adds a text column.
        /// </summary>
        /// <param name="headerText">The header text.</param>
        /// <param name="mappingName">Name of the mapping.</param>
        /// <param name="bReadonly">if set to <c>true</c> the column is read only.</param>
        /// <returns>The text column.</returns>
        IGCDataGridColumn AddTextColumn(INLFormattableSmartString headerText, string mappingName, bool bReadonly);

        /// <summary>
        /// Adds a check box column.
        /// </summary>
        /// <param name="headerText">The header text.</param>
        /// <param name="mappingName">Name of the mapping.</param>
        /// <param name="valueMappingName">Name of the value mapping.</param>
        /// <returns>The check box column.</returns>
        IGCDataGridColumn AddCheckBoxColumn(INLFormattableSmartString headerText, string mappingName, string valueMappingName);

        /// <summary>
        /// Adds a check box column.
        /// </summary>
        /// <param name="headerText">The header text.</param>
        /// <param name="mappingName">Name of the mapping.</param>
        /// <param name="valueMappingName">Name of the value mapping.</param>
        /// <param name="bReadonly">if set to <c>true</c> the column is read only.</param>
        /// <returns>The check box column.</returns>
        IGCDataGridColumn AddCheckBoxColumn(INLFormattableSmartString headerText, string mappingName, string valueMappingName, bool bReadonly);

        /// <summary>
        /// Adds a combo box column.
        /// </summary>
        /// <param name="headerText">The header text.</param>
        /// <param name="mappingName">Name of the mapping.</param>
        /// <param name="bReadonly">if set to <c>true</c> the column is read only.</param>
        /// <returns>The combo box column.</returns>
        IGCDataGridColumn AddComboBoxColumn(INLFormattableSmartString headerText, string mappingName, bool bReadonly);

        /// <summary>
        /// Adds a bitmap control column.
        /// </summary>
        /// <param name="headerText">The header text.</param>
        /// <param name="mappingName">Name of the mapping.</param>
        /// <returns>The bitmap control column.</returns>
        IGCDataGridColumn AddBitmapControlColumn(INLFormattableSmartString headerText, string mappingName);

        /// <summary>
        /// Redraws the grids.
        /// </summary>
        void RedrawGrids();

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>The data source.</value>
        DataTable DataSource { get; set; }

        /// <summary>
        /// Occurs when a check box is clicked.
        /// </summary>
        event DataGridCheckBoxEventHandler OnCheckBoxClicked;

        /// <summary>
        /// Sets the colors of the selected row.
        /// </summary>
        /// <param name="iRow">The row.</param>
        /// <param name="forColor">The fore color.</param>
        /// <param name="backColor">The back color.</param>
        /// <param name="bSetCurrent">if set to <c>true</c> the row becomes the current row.</param>
        void SetSelectedRowColor(int iRow, Color forColor, Color backColor, bool bSetCurrent);

        /// <summary>
        /// Sets the fore color of a cell.
        /// </summary>
        /// <param name="iRow">The row.</param>
        /// <param name="iCol">The column.</param>
        /// <param name="foreColor">The fore color.</param>
        void SetCellForeColor(int iRow, int iCol, Color foreColor);

        /// <summary>
        /// Sets the bitmap of a cell.
        /// </summary>
        /// <param name="iRow">The row.</param>
        /// <param name="iCol">The column.</param>
        /// <param name="bitmap">The bitmap.</param>
        void SetCellBitmap(int iRow, int iCol, NLSmartBitmap bitmap);

        /// <summary>
        /// Sets a value indicating whether the column headings are hidden.
        /// </summary>
        bool HideColumnHeadings { set; }

        /// <summary>
        /// Gets the current row.
        /// </summary>
        int CurrentRow { get; }

        /// <summary>
        /// Gets the activated row.
        /// </summary>
        int ActivatedRow { get; }

        /// <summary>
        /// Sets a value indicating whether the row is selected on mouse down in the grid.
        /// </summary>
        bool SetSelectedRowOnGridMouseDown { set; }

        /// <summary>
        /// Ensures the row is visible.
        /// </summary>
        /// <param name="iRow">The row.</param>
        void EnsureRowVisible(int iRow);

        /// <summary>
        /// Starts editing the row.
        /// </summary>
        /// <param name="iRow">The row.</param>
        void StartEditingRow(int iRow);

        /// <summary>
        /// Ends editing the row.
        /// </summary>
        /// <param name="iRow">The row.</param>
        void EndEditingRow(int iRow);

        /// <summary>
        /// Refreshes the header texts.
        /// </summary>
        /// <param name="headerTextsEnum">The header texts.</param>
        /// <returns>Whether the operation succeed or not.</returns>
        bool RefreshHeaderTexts(IEnumerable<NLSmartString> headerTextsEnum);

        /// <summary>
        /// Occurs when the header texts are needed after a cell changed.
        /// </summary>
        event DataGridGetHeaderTextsEventHandler OnGetHeaderTextsWhenCellChanged;
    }
}
