/*
 * Holds point items in a sortable binding list whose rows can be edited and removed but not added,
 * with time measured as the fallback sort, and a record pairing an original point with its changed
 * column values.
 */
using System.ComponentModel;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
	public class EditedPoint
	{
		public IPointItem originalPoint { get; set; }
		public System.Collections.Generic.Dictionary<ColumnType, object> changedFields { get; set; }
	}

	public class PointItemCollection : NLSortableBindingList<IPointItem>
	{
		public PointItemCollection()
		{
			AllowNew = false;
            AllowRemove = true;
            AllowEdit = true;

            // Setup a sort on the grid that always falls back to time measured.
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(typeof(IPointItem));
            PropertyDescriptor p = props.Find("TimeMeasured", true);

            SecondarySortProperty = p;
		}

        /// <summary>
        /// Returns the list's current sort property and direction through out parameters.
        /// </summary>
        public void GetCurrentSortColumnAndDirection(out PropertyDescriptor sortColumn, out ListSortDirection direction)
        {
            sortColumn = SortPropertyCore;
            direction = SortDirectionCore;
        }
	}
}
