namespace Brimeto.TELMELIX.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Defines a GC GUI control table.
    /// </summary>
    public class GCGUIControlTable
    {
        /// <summary>
        /// List of columns and widths.
        /// </summary>
        protected List<int> listOfColumnWidth = new List<int>();

        /// <summary>
        /// List of rows.
        /// Each row will contains list of column info.    
        /// </summary>
        protected List<List<IGCUIControl>> listOfRows = new List<List<IGCUIControl>>();

        /// <summary>
        /// Gets or sets the column to start.
        /// </summary>
        public int StartColumnStep { get; set; }

        /// <summary>
        /// Add a column with a given width.
        /// </summary>
        /// <param name="iWidthPercent">Width to be added.</param>
        public void AddColumn(int iWidthPercent)
        {
            listOfColumnWidth.Add(iWidthPercent);
        }

        /// <summary>
        /// Add an empty row.
        /// </summary>
        public void AddRow()
        {
            listOfRows.Add(new List<IGCUIControl>());
        }

        /// <summary>
        /// Skip current cell by adding null control to current row list.
        /// </summary>
        public void SkipCell()
        {
            listOfRows.Last().Add(null);
        }

        /// <summary>
        /// Add a GUI control to the last cell.
        /// Control will be added to last row's list.
        /// </summary>
        /// <param name="control">Control to be added.</param>
        public void AddCell(IGCUIControl control)
        {
            listOfRows.Last().Add(control);
        }

        /// <summary>
        /// Get the width of a column.
        /// </summary>
        /// <param name="iColumn">Column number.</param>
        /// <returns>Column width.</returns>
        public int GetColumnWidth(int iColumn)
        {
            // No bounds check is made here, so an index outside the added columns throws, unlike
            // GetCell.
            return listOfColumnWidth[iColumn];
        }

        /// <summary>
        /// Get column count.
        /// </summary>
        /// <returns>Column count.</returns>
        public int GetColumnCount()
        {
            return listOfColumnWidth.Count;
        }

        /// <summary>
        /// Get row count.
        /// </summary>
        /// <returns>Row count.</returns>
        public int GetRowCount()
        {
            return listOfRows.Count;
        }

        /// <summary>
        /// Get the control in a cell.
        /// </summary>
        /// <param name="iColumn">Column number.</param>
        /// <param name="iRow">Row number.</param>
        /// <returns> Control.</returns>
        public IGCUIControl GetCell(int iColumn, int iRow)
        {
            // Any cell outside the table, skipped, or past the end of a short row returns null, so
            // callers must treat null as an empty cell. Negative indices are not guarded and still
            // throw.
            if (iRow >= listOfRows.Count) return null;
            if (iColumn >= GetColumnCount()) return null;
            if (iColumn >= listOfRows[iRow].Count) return null;
            return listOfRows[iRow][iColumn];
        }
       
    }

    
}
