// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brimeto.Notelib
{
    /// <summary>
    /// A binding list that a grid can sort by a column. Rows that are equal in that column are
    /// ordered by <see cref="SecondarySortProperty"/>, in the same direction.
    /// </summary>
    public class NLSortableBindingList<T> : BindingList<T>
    {
        private PropertyDescriptor m_sortProperty;
        private ListSortDirection m_sortDirection = ListSortDirection.Ascending;
        private bool m_isSorted;

        public NLSortableBindingList()
        {
        }

        /// <summary>The tie-break column (null: none).</summary>
        public PropertyDescriptor SecondarySortProperty { get; set; }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return m_isSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return m_sortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return m_sortDirection; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            m_sortProperty = prop;
            m_sortDirection = direction;

            List<T> items = new List<T>(Items);
            // A stable sort: rows equal in both columns keep their order.
            List<KeyValuePair<int, T>> indexed = new List<KeyValuePair<int, T>>();
            for (int i = 0; i < items.Count; i++)
                indexed.Add(new KeyValuePair<int, T>(i, items[i]));
            indexed.Sort(delegate(KeyValuePair<int, T> a, KeyValuePair<int, T> b)
            {
                int result = Compare(prop, a.Value, b.Value);
                if (result == 0 && SecondarySortProperty != null)
                    result = Compare(SecondarySortProperty, a.Value, b.Value);
                if (direction == ListSortDirection.Descending)
                    result = -result;
                return result != 0 ? result : a.Key.CompareTo(b.Key);
            });

            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                Items.Clear();
                foreach (KeyValuePair<int, T> pair in indexed)
                    Items.Add(pair.Value);
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            m_isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            m_isSorted = false;
            m_sortProperty = null;
            m_sortDirection = ListSortDirection.Ascending;
        }

        private static int Compare(PropertyDescriptor prop, T a, T b)
        {
            if (prop == null)
                return 0;
            object va = a == null ? null : prop.GetValue(a);
            object vb = b == null ? null : prop.GetValue(b);
            if (va == null)
                return vb == null ? 0 : -1;
            if (vb == null)
                return 1;
            IComparable ca = va as IComparable;
            if (ca != null && va.GetType() == vb.GetType())
                return ca.CompareTo(vb);
            return Comparer.DefaultInvariant.Compare(va.ToString(), vb.ToString());
        }
    }
}
