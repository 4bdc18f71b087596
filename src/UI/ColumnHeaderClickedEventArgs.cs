/*
 * Event data naming the sortable grid column whose header was clicked, with Handled starting
 * false.
 */
namespace Brimeto.TELMELIX.UI
{
    public class ColumnHeaderClickedEventArgs
    {
        public IGCSortableDataGridColumn Column;
        public bool Handled;

        public ColumnHeaderClickedEventArgs(IGCSortableDataGridColumn column)
        {
            Column = column;
            Handled = false;
        }
    }
}
