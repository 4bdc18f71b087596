/*
 * Wraps a dynamic grid table so that callers work with typed elements instead of rows. Subclasses
 * supply the two conversions, element to row and row to element. Every add, insert and change
 * first builds a new row from the element and then passes it to the matching base row method.
 */
using System.Collections.Generic;

namespace Brimeto.TELMELIX.UI
{
    public abstract class BaseElementTable<T> :DynamicGridDataTable, IElementTable<T>
    {
        protected BaseElementTable(int columnNum, string tableName) : base(columnNum, tableName)
        {
        }

        /// <summary>
        /// Returns the element list
        /// </summary>
        public IEnumerable<T> Elements
        {
            // The rows are read lazily. GetElement runs again for each row every time the sequence
            // is enumerated, so the result shows the rows as they are at enumeration time.
            get
            {
                foreach (IDynamicGridRow row in base.DynamicGridRows)
                {
                    T element = GetElement(row);
                    yield return element;
                }
                yield break;
            }
        }

        #region traversing rows


        /// <summary>
        /// Converts one grid row back into an element. Elements calls it once per row.
        /// </summary>
        protected abstract T GetElement(IDynamicGridRow row);

        public virtual bool AddElement(T element)
        {
            IDynamicGridRow row = CreateElementRow(element);
            return AddRow(row);
        }

        public virtual bool DeleteElementAt(int iRowNum)
        {
            return DeleteRowAt(iRowNum);
        }

        /// <summary>
        /// The bool result is whatever InsertRowAt returns. This overload does not pass a notify
        /// flag, unlike the one below.
        /// </summary>
        public virtual bool InsertElementRowAt(int iRowNum, T element)
        {
            IDynamicGridRow row = CreateElementRow(element);
            bool bRV = InsertRowAt(iRowNum, row);
            return bRV;
        }

        public virtual bool InsertElementRowAt(int iRowNum, T element, bool bNotify)
        {
            IDynamicGridRow row = CreateElementRow(element);
            bool bRV = InsertRowAt(iRowNum, row, bNotify);
            return bRV;
        }

        public virtual bool ChangeElementRowAt(int iRowNum, T element)
        {
            IDynamicGridRow row = CreateElementRow(element);
            bool bRV = ChangeRowAt(iRowNum, row);
            return bRV;
        }

        #endregion

        /// <summary>
        /// Builds a fresh row for an element. Add, insert and change call it before any row method
        /// runs.
        /// </summary>
        protected abstract IDynamicGridRow CreateElementRow(T element);

    }

}
