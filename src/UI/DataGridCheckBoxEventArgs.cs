/*
 * Event data giving the row and column of a grid check box; both can be set only through the
 * constructor.
 */
using System;

namespace Brimeto.TELMELIX.UI
{
    public class DataGridCheckBoxEventArgs : EventArgs
    {
        public int RowNum { get; private set; }
        public int ColNum { get; private set; }

        public DataGridCheckBoxEventArgs(int rowNum, int colNum)
        {
            RowNum = rowNum;
            ColNum = colNum;
        }
    }
}
