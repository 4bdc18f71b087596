using System.Drawing;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Interface of a data grid column.
    /// </summary>
    public interface IGCDataGridColumn
    {
        /// <summary>
        /// Sets a temporary back brush.
        /// </summary>
        /// <param name="brush">The brush.</param>
        void SetTempBackBrush(Brush brush);

        /// <summary>
        /// Restores the back brush.
        /// </summary>
        void RestoreBackBrush();
    }

    /// <summary>
    /// Interface of a drawer painting the cells of a data grid column.
    /// </summary>
    public interface IGCDataGridColumnDrawer
    {
        /// <summary>
        /// Paints the cell.
        /// </summary>
        /// <param name="g">The graphics.</param>
        /// <param name="bounds">The bounds.</param>
        /// <param name="cellData">The cell data.</param>
        /// <param name="rowNum">The row number.</param>
        /// <param name="backBrush">The back brush.</param>
        /// <param name="foreBrush">The fore brush.</param>
        /// <param name="alignToRight">if set to <c>true</c> align to right.</param>
        void PaintCell(Graphics g, Rectangle bounds, object cellData, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight);

        /// <summary>
        /// Gets the minimum width of the column.
        /// </summary>
        int MinimumColumnWidth { get; }
    }
}
