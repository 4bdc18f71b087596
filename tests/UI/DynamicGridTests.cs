/*
 * PointRow builds a grid row with five cells, and PointTable converts between string elements and
 * those rows. The tests then drive both through their base classes. The table raises events on
 * insert and delete, and cells are read back by header text or column index. The double cell
 * parses and prints through its formatter and its text mappings, and its validity depends on empty
 * input and the read-only flag. The constructor sets en-US, meters, a horizontal-distance
 * formatter and two codes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Brimeto.Notelib;
using Brimeto.Notelib.Units;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.TELMELIX.UI;
using Xunit;

namespace Brimeto.TELMELIX.Tests.UI
{
    /// <summary>A row of a point list: name, height, code, note and an empty cell.</summary>
    internal class PointRow : BaseDynamicGridRow
    {
        /// <summary>
        /// Header lookups match on text, as a newly built "Note" string finds the same column in
        /// the test.
        /// </summary>
        public static readonly NLSmartString Name = NLSmartString.FromFixedText("Name");
        public static readonly NLSmartString Height = NLSmartString.FromFixedText("Height");
        public static readonly NLSmartString Code = NLSmartString.FromFixedText("Code");
        public static readonly NLSmartString Note = NLSmartString.FromFixedText("Note");

        public PointRow(string name, double height, IDoubleFormatter formatter, EntryItemList<int> codes, int code,
            DataGridDoubleTextBoxValueChangedEventHandler heightChanged)
        {
            // Cells are added in column order: name is 0, height 1, code 2, note 3 and the empty
            // cell 4. This is why Note is at column 3 and Cells[1] is the height.
            AddTextCell(name, null, null, Name);
            AddDoubleCell(height, formatter, heightChanged, Height);
            // The combo starts on the entry whose key is code.
            AddComboBoxCell(codes.GetByKey(code), codes, null, Code);
            AddReadonlyCell(NLSmartString.FromFixedText("note " + name), Note);
            AddEmptyCell();
        }

        /// <summary>
        /// Lets a text stand for a height value in the height cell.
        /// </summary>
        public void MapHeight(string text, double value) { AddDoubleStringMapping(Height, value, text); }
    }

    internal class PointTable : BaseElementTable<string>
    {
        public IDoubleFormatter Formatter;
        public EntryItemList<int> Codes;

        /// <summary>
        /// The table has five columns, and the first is named "Column 1".
        /// </summary>
        public PointTable(IDoubleFormatter formatter, EntryItemList<int> codes) : base(5, "points")
        {
            Formatter = formatter;
            Codes = codes;
        }

        /// <summary>
        /// Gives "name/codeKey", so a row made by CreateElementRow for "p0" reads as "p0/2".
        /// </summary>
        protected override string GetElement(IDynamicGridRow row)
        {
            BaseDynamicGridRow r = (BaseDynamicGridRow)row;
            return r.GetTextCellValue(PointRow.Name) + "/" + r.GetComboCellValue(PointRow.Code).Key;
        }

        /// <summary>
        /// New element rows get height 1.0, code 2 and no change handler.
        /// </summary>
        protected override IDynamicGridRow CreateElementRow(string element)
        {
            return new PointRow(element, 1.0, Formatter, Codes, 2, null);
        }
    }

    public class DynamicGridTests : IDisposable
    {
        private readonly CultureInfo m_culture = Thread.CurrentThread.CurrentCulture;
        private readonly IDoubleFormatter m_formatter;
        private readonly EntryItemList<int> m_codes = new EntryItemList<int>();

        public DynamicGridTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            Formatters.Instance.ChangeUnits(AngleUnits.Degrees, SurveyUnits.Meters, AzimuthFormats.Azimuth, GridCoordinate.Grid);
            m_formatter = Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE);
            m_codes.Add(1, NLSmartString.FromFixedText("Tree"));
            m_codes.Add(2, NLSmartString.FromFixedText("Fence"));
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = m_culture;
        }

        [Fact]
        public void GridTable_AddsInsertsChangesAndDeletesRows_AndReadsCellsBackByHeader()
        {
            PointTable table = new PointTable(m_formatter, m_codes);
            List<string> events = new List<string>();
            // The log keeps the order of events and the row count at each moment. AddElement adds
            // no entry to it, and only the insert at 0 does.
            table.OnNotifyRowInserted += i => events.Add("inserted " + i);
            table.OnNotifyRowDeletedPre += i => events.Add("deleting " + i + " " + table.DataTable.Rows.Count);
            table.OnNotifyRowDeleted += i => events.Add("deleted " + i + " " + table.DataTable.Rows.Count);
            table.OnNotifyAllRowsDeleted += () => events.Add("all");

            Assert.Equal("Column 1", table.DataTable.Columns[0].ColumnName);
            Assert.True(table.AddElement("p1"));
            Assert.True(table.AddElement("p2"));
            Assert.True(table.InsertElementRowAt(0, "p0"));
            // Inserting is allowed only before an existing row, so with 3 rows index 3 fails.
            Assert.False(table.InsertElementRowAt(3, "p3"));   // only before an existing row
            Assert.False(table.AddRow(null));
            // Passing false inserts the row without raising the insert event, as the log shows.
            Assert.True(table.InsertElementRowAt(1, "quiet", false));
            Assert.Equal(new[] { "p0/2", "quiet/2", "p1/2", "p2/2" }, table.Elements.ToArray());

            List<int> changed = new List<int>();
            // The handler stores the row times ten plus the column, so 21 means row 2, column 1.
            PointRow row = new PointRow("p9", 12.5, m_formatter, m_codes, 1, (c, r, col) => changed.Add(r * 10 + col));
            Assert.True(table.ChangeRowAt(2, row));
            Assert.Same(row, table.GetRowAt(2));
            // The data table holds the row's own cell objects.
            Assert.Same(row.Cells[1], table.DataTable.Rows[2][1]);
            Assert.Equal("p9", row.GetTextCellValue(PointRow.Name));
            Assert.Equal(12.5, row.GetDoubleCellValue(PointRow.Height));
            Assert.Equal(1, row.GetComboCellValue(PointRow.Code).Key);
            Assert.Equal("Tree", row.GetCellByHeaderText(PointRow.Code).ToString());
            Assert.Equal("note p9", row.GetCellByHeaderText(NLSmartString.FromFixedText("Note")).ToString());
            Assert.Equal(3, row.GetColumnNumberByHeaderText(PointRow.Note));
            Assert.Equal(DataGridDynamicCellTypes.Empty, row.GetCellByColumnIndex(4).CellType);
            Assert.Equal(-1, row.GetColumnNumberByHeaderText(NLSmartString.FromFixedText("none")));
            // A wrong-type or out-of-range lookup returns a value and does not throw. A text cell
            // read as a double gives -9.99e+27, a double cell read as a combo gives null, and
            // index 5 is past the last cell, so it also gives null.
            Assert.Equal(-9.99e+27, row.GetDoubleCellValue(PointRow.Name));
            Assert.Null(row.GetComboCellValue(PointRow.Height));
            Assert.Null(row.GetCellByColumnIndex(5));

            DataGridDoubleTextBoxCell height = (DataGridDoubleTextBoxCell)row.GetCellByHeaderText(PointRow.Height);
            height.SetValue("2.5", 2, 1);
            height.SetValue("2.5", 2, 1);   // the same value raises no second event
            Assert.Equal(new[] { 21 }, changed.ToArray());
            // The formatter prints three decimals.
            Assert.Equal("2.500", height.ToString());

            // Deleting raises the pre-event while 4 rows remain and the post-event after the count
            // drops to 3.
            Assert.True(table.DeleteElementAt(0));
            // With 3 rows left, index 3 fails, and the changed row has moved up to index 1.
            Assert.False(table.DeleteRowAt(3));
            Assert.Null(table.GetRowAt(3));
            Assert.Equal(3, table.DataTable.Rows.Count);
            Assert.Same(row, table.GetRowAt(1));

            // RemoveAll raises only the single "all" event, with no per-row delete events.
            table.RemoveAll();
            Assert.Empty(table.Elements);
            Assert.Equal(0, table.DataTable.Rows.Count);
            Assert.Equal(new[] { "inserted 0", "deleting 0 4", "deleted 0 3", "all" }, events.ToArray());
        }

        [Fact]
        public void DoubleCell_ParsesAndFormatsThroughItsFormatter_AndItsStringMappings()
        {
            PointRow row = new PointRow("p", 4.0, m_formatter, m_codes, 1, null);
            // The text "Auto" now stands for -1.0.
            row.MapHeight("Auto", -1.0);
            DataGridDoubleTextBoxCell cell = (DataGridDoubleTextBoxCell)row.GetCellByHeaderText(PointRow.Height);

            // For a plain value, the displayed text and the editable text are the same.
            Assert.Equal("4.000", cell.ToSmartString().ToString());
            Assert.Equal("4.000", cell.GetEditableSmartString().ToString());
            cell.SetValue("auto", 0, 1);   // mapped texts are matched ignoring case
            Assert.Equal(-1.0, cell.Value);
            Assert.Equal("Auto", cell.ToString());
            Assert.True(cell.ContainsStringMapping("Auto"));

            // Empty text throws until IsEmptyStringValueAllowed is set.
            Assert.Throws<FormatInvalidValueException>(() => cell.SetValue("", 0, 1));
            cell.IsEmptyStringValueAllowed = true;
            cell.SetValue("", 0, 1);
            Assert.Equal(-9.99e+27, cell.Value);   // the reserved null value
            // The empty value counts as invalid while the cell is editable, and a read-only cell
            // counts as valid.
            Assert.False(cell.IsValueValid);
            Assert.Equal("", cell.GetEditableSmartString().ToString());
            cell.IsReadOnly = true;
            Assert.True(cell.IsValueValid);

            cell.IsReadOnly = false;
            // Mapping that value to "None" makes the cell valid and gives "None" as its editable
            // text. Removing the mapping makes the cell invalid again.
            cell.AddStringMapping("None", -9.99e+27);
            Assert.True(cell.IsValueValid);
            Assert.Equal("None", cell.GetEditableSmartString().ToString());
            cell.RemoveStringMapping("None");
            Assert.False(cell.IsValueValid);

            // Text that is neither a number nor a mapped word throws.
            Assert.Throws<FormatInvalidValueException>(() => cell.SetValue("tall", 0, 1));
        }
    }
}
