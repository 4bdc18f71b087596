using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Typed data set of the custom total station targets (a name and a prism constant per row),
    /// read from the XML kept in the change target settings.
    /// </summary>
    public class CustomTargetDataSet : DataSet
    {
        private CustomTargetTableDataTable m_customTargetTable;

        /// <summary>
        /// Creates the data set with its empty target table.
        /// </summary>
        public CustomTargetDataSet()
        {
            DataSetName = "CustomTargetDataSet";
            m_customTargetTable = new CustomTargetTableDataTable();
            Tables.Add(m_customTargetTable);
        }

        /// <summary>
        /// Gets the table of the custom targets.
        /// </summary>
        public CustomTargetTableDataTable CustomTargetTable
        {
            get { return m_customTargetTable; }
        }

        /// <summary>
        /// The table of the custom targets; it enumerates its typed rows.
        /// </summary>
        public class CustomTargetTableDataTable : DataTable, IEnumerable<CustomTargetTableRow>
        {
            /// <summary>
            /// Creates the table with its Name and PrismConstant columns.
            /// </summary>
            public CustomTargetTableDataTable() : base("CustomTargetTable")
            {
                Columns.Add("Name", typeof(string));
                Columns.Add("PrismConstant", typeof(double));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomTargetTableRow(builder);
            }

            protected override System.Type GetRowType()
            {
                return typeof(CustomTargetTableRow);
            }

            public IEnumerator<CustomTargetTableRow> GetEnumerator()
            {
                foreach (DataRow row in Rows)
                {
                    yield return (CustomTargetTableRow)row;
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /// <summary>
        /// One custom target.
        /// </summary>
        public class CustomTargetTableRow : DataRow
        {
            internal CustomTargetTableRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Gets the name of the target.
            /// </summary>
            public string Name
            {
                get { return this["Name"] as string; }
            }

            /// <summary>
            /// Gets the prism constant of the target.
            /// </summary>
            public double PrismConstant
            {
                get { return (double)this["PrismConstant"]; }
            }
        }
    }
}
