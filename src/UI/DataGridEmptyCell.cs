using System;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// An empty cell (it has no content)
    /// </summary>
    public class DataGridEmptyCell : BaseDataGridDynamicCell
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="colHeaderText">Text to be displayed in column header</param>
        public DataGridEmptyCell(NLSmartString colHeaderText) : base(colHeaderText)
        {
        }

        /// <summary>
        /// The CellType
        /// </summary>
        public override DataGridDynamicCellTypes CellType
        {
            get
            {
                return DataGridDynamicCellTypes.Empty;
            }
        }
        /// <summary>
        /// Cell is read-only (cannot be changed);
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                // Always true, so grid code never opens an editor for this cell.
                return true;
            }
            // Writes are accepted and ignored rather than rejected, so code that sets IsReadOnly
            // on every cell in a row does not fail on empty ones.
            set
            {
                // IsReadOnly is always true. Nothing to change.
            }
        }

        /// <summary>
        /// Displays an empty string
        /// </summary>
        public override string ToString()
        {
            return String.Empty;
        }
    }
}
