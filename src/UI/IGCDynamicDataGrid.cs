using System.Data;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Testing.API;


namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// A grid that contains user-defined custom controls.
    /// </summary>
    public interface IGCDynamicDataGrid : IGCDataGrid
    {
        /// <summary>
        /// The underlying DataTable containing the data.
        /// </summary>
        DynamicGridDataTable DataTable { get; }

        /// <summary>
        /// Should we scroll to the editable cell when it comes into focus?
        /// </summary>
        bool ShouldScrollToEditableCellWhenInFocus { get; set; }

        /// <summary>
        /// Sets a specified DataTable with the grid.
        /// </summary>
        /// <param name="dataTable">The data table.</param>
        void SetDataTable(DynamicGridDataTable dataTable);

        /// <summary>
        /// Resets the internal DataTable.
        /// </summary>
        void ResetDataTable();

        /// <summary>
        /// Sets the focus to cell.
        /// </summary>
        /// <param name="iRowNum">The i row num.</param>
        /// <param name="iColNum">The i col num.</param>
        void SetFocusToCell(int iRowNum, int iColNum);

        /// <summary>
        /// Adds a new dynamic Control column.
        /// </summary>
        /// <param name="headerText">The header text.</param>
        /// <param name="mappingName">Name of the mapping.</param>
        /// <returns>The dynamic control column</returns>
        IGCDataGridColumn AddDynamicControlColumn(INLFormattableSmartString headerText, string mappingName);

        /// <summary>
        /// Validates the data in the grid.
        /// </summary>
        /// <param name="errorMsg">The error MSG.</param>
        /// <param name="bShouldProcessTableErrors">if set to <c>true</c> [b should process table errors].</param>
        /// <returns>whether success or not</returns>
        bool ValidateData(out NLSmartString errorMsg, bool bShouldProcessTableErrors);
    }
}
