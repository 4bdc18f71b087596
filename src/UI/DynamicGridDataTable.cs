using System;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.UI
{
    /// <summary>
    /// Keeps m_GridRows and the DataTable in step: entry i of the list belongs to DataTable row i,
    /// so every add, insert, change and delete updates both at the same index.
    /// </summary>
    public class DynamicGridDataTable
    {
        #region Delegates

        public event OnNotifyRowInsertedHandler OnNotifyRowInserted;
        public event OnNotifyRowDeletedPreHandler OnNotifyRowDeletedPre;
        public event OnNotifyRowDeletedHandler OnNotifyRowDeleted;
        public event OnNotifyAllRowsDeletedHandler OnNotifyAllRowsDeleted;

        #endregion

        private System.Data.DataTable m_DynGridDataTable;
        private List<IDynamicGridRow> m_GridRows;
        private int m_ColumnNum;

        public DataEventHandler TableDataValidatedEventHandler { get; set; }

        public System.Data.DataTable DataTable
        {
            get { return m_DynGridDataTable; }
        }

        public IEnumerable<IDynamicGridRow> DynamicGridRows
        {
            get { return m_GridRows; }
        }

        public virtual IEnumerable<NLSmartString> DefaultColumnNames
        {
            get
            {
                // Names are numbered from 1, so three columns give the format applied to 1, 2 and
                // 3.
                for (int i = 0; i < m_ColumnNum; i++)
                {
                    yield return SCS900Strings.Col_DefaultColNameFormat(NLSmartString.From(i + 1));
                }
            }
        }

        public DynamicGridDataTable(int columnNum, string tableName)
        {
            m_GridRows = new List<IDynamicGridRow>();
            m_DynGridDataTable = new System.Data.DataTable(tableName);

            m_ColumnNum = columnNum;

            // This virtual property is read during construction, so an override runs before the
            // subclass constructor body.
            foreach (NLSmartString colName in DefaultColumnNames)
            {
                m_DynGridDataTable.Columns.Add(colName.ToString(), typeof(IDataGridDynamicCell));
            }
        }

        #region Virtual Functions

        public virtual NLSmartBitmap GetCellBitmap(int rowNum, int colNum)
        {
            // default return null bitmap
            return null;
        }
        #endregion

        public bool AddRow(IDynamicGridRow row)
        {
            bool ret = false;
            // A null row is ignored and reported as false; unlike InsertRowAt, adding raises no
            // event.
            if (row != null)
            {
                // Add a row into the custom row list
                m_GridRows.Add(row);

                // Add a row into the data grid table
                m_DynGridDataTable.Rows.Add(row.Cells);
                ret = true;
            }

            return ret;
        }

        public bool InsertRowAt(int iRowNum, IDynamicGridRow row)
        {
            return InsertRowAt(iRowNum, row, true);
        }

        public bool InsertRowAt(int iRowNum, IDynamicGridRow row, bool bNotify)
        {
            bool ret = false;
            // Inserting is allowed only before an existing row, so an empty table or an index
            // equal to the row count returns false; AddRow appends instead.
            if (iRowNum >= 0 && iRowNum < DataTable.Rows.Count)
            {
                // initialize a row
                DataRow newRow = DataTable.NewRow();

                // fill in the new row with the cells of the given row
                for (int index = 0; index < row.Cells.Length; ++index)
                {
                    newRow[index] = row.Cells[index];
                }

                // it handles the new row plus it's default values to the table
                m_GridRows.Insert(iRowNum, row);
                // The list insert and table insert use the same index so both stay aligned; row
                // must not be null, as its Cells are read above.
                m_DynGridDataTable.Rows.InsertAt(newRow, iRowNum);

                // Notify that a row has been added
                if (bNotify)
                {
                    if (OnNotifyRowInserted != null)
                        OnNotifyRowInserted(iRowNum);
                }

                ret = true;
            }
            return ret;
        }

        public bool ChangeRowAt(int iRowNum, IDynamicGridRow row)
        {
            bool ret = false;

            // The existing DataRow is reused and overwritten in place, so no table row is removed
            // or added and no listener is notified.
            if (iRowNum >= 0 && iRowNum < DataTable.Rows.Count)
            {
                // it removes the row(cells) from g_list
                m_GridRows.RemoveAt(iRowNum);

                // initialize a row
                DataRow newRow = DataTable.Rows[iRowNum];

                // fill in the existing row with the cells of the given row
                m_GridRows.Insert(iRowNum, row);

                for (int index = 0; index < row.Cells.Length; ++index)
                {
                    // Cells are copied by position, so a row with more cells than the table has
                    // columns fails here after the list has already been changed.
                    newRow[index] = row.Cells[index];
                }

                ret = true;
            }
            return ret;
        }

        public IDynamicGridRow GetRowAt(int iRowNum)
        {
            if (iRowNum >= 0 && iRowNum < DataTable.Rows.Count)
                return m_GridRows[iRowNum];

            return null;
        }

        public bool DeleteRowAt(int iRowNum)
        {
            bool ret = false;

            // The Pre event fires while both stores still hold the row, so listeners can read it;
            // the second event fires after removal with the same, now stale, index.
            if (iRowNum >= 0 && iRowNum < DataTable.Rows.Count)
            {
                // Notify that the data between rows is about to be changed(removed or updated)
                if (OnNotifyRowDeletedPre != null)
                    OnNotifyRowDeletedPre(iRowNum);

                // it removes the row from the custom row list
                m_GridRows.RemoveAt(iRowNum);

                // remove the row from the table
                DataTable.Rows.RemoveAt(iRowNum);

                if (OnNotifyRowDeleted != null)
                    OnNotifyRowDeleted(iRowNum);

                ret = true;
            }
            return ret;
        }

        public virtual void RemoveAll()
        {
            // Listeners are told before clearing, while the rows are still present.
            if ( OnNotifyAllRowsDeleted != null )
                OnNotifyAllRowsDeleted();

            // Remove all the rows in both datagrid and custom row list
            DataTable.Clear();
            m_GridRows.Clear();
        }

        // Some dynamic data table doesn't use this function
        public virtual void UpdateDataAfterValidated()
        {
        }

        public virtual bool ValidateData(out NLSmartString errorMsg,
                                                 out DataGridCell errorCell)
        {
            bool bSuccess = true;
            errorMsg = null;
            // The (-1, -1) cell marks that no cell failed.
            errorCell = new DataGridCell(-1, -1);

            return bSuccess;
        }

        protected bool NotifyTableDataValidated(DataEventArgs dataArgs)
        {
            // With no handler attached, validation counts as passed.
            bool bOk = true;
            if(TableDataValidatedEventHandler != null)
                bOk = TableDataValidatedEventHandler(this, dataArgs);
            return bOk;
        }
    }
}
