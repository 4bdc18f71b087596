/*
 * A grid row that keeps an ordered list of typed cells, where a cell's position in the list is its
 * column index. The Add methods build a cell, append it and return it, so the order of Add calls
 * fixes the column order. Getters and setters find a cell by a linear scan for a matching column
 * header, then cast it to the expected cell type. If no header matches or the cell has another
 * type, setters do nothing and getters fall back to a default: MISSING_VALUE, null or an empty
 * string. All of this works on the single m_cells list, which subclasses can also reach.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.UI
{
    public class BaseDynamicGridRow : IDynamicGridRow
    {
        #region IDynamicGridRow Members

        /// <summary>
        /// Each call builds a new array from the list, so adding to or reordering that array does
        /// not change the row, though the cell objects in it are the row's own.
        /// </summary>
        public IDataGridDynamicCell[] Cells
        {
            get
            {
                return m_cells.ToArray();
            }
        }

        /// <summary>
        /// Out-of-range indexes return null instead of throwing; with three cells, both 3 and -1
        /// give null.
        /// </summary>
        public IDataGridDynamicCell GetCellByColumnIndex(int iColumnIndex)
        {
            if (iColumnIndex >= 0 && iColumnIndex < m_cells.Count)
                return m_cells[iColumnIndex];
            else
                return null;
        }

        /// <summary>
        /// The scan stops at the first cell whose header Equals the argument, so when two cells
        /// share a header, the later one is never found by header.
        /// </summary>
        public IDataGridDynamicCell GetCellByHeaderText(NLSmartString sHeaderText)
        {
            int iColumnIndex = 0;
            bool found = false;
            while (iColumnIndex < m_cells.Count)
            {
                found = m_cells[iColumnIndex].ColumnHeaderText.Equals(sHeaderText) == true;
                if (found == true)
                    break;
                else iColumnIndex++;
            }

            // After the loop, iColumnIndex is either the matching index or m_cells.Count; the
            // found flag keeps the code from indexing at Count.
            IDataGridDynamicCell cell = null;
            if (found == true)
                cell = m_cells[iColumnIndex];
            return cell;
        }

        /// <summary>
        /// Uses the same scan as GetCellByHeaderText but returns the position: with headers A, B,
        /// C, asking for B gives 1, and an unknown header gives -1.
        /// </summary>
        public int GetColumnNumberByHeaderText(NLSmartString sHeaderText)
        {
            int iColumnIndex = 0;
            bool found = false;

            while (iColumnIndex < m_cells.Count)
            {
                found = m_cells[iColumnIndex].ColumnHeaderText.Equals(sHeaderText);
                if (found == true)
                {
                    break;
                }
                else
                {
                    iColumnIndex++;
                }                
            }            

            if (found == true)
                return iColumnIndex;
            else
                return -1;
        }

        /// <summary>
        /// A missing column and a column holding a non-double cell both return MISSING_VALUE, so
        /// the caller cannot tell the two cases apart.
        /// </summary>
        public double GetDoubleCellValue(NLSmartString sHeaderText)
        {
            DataGridDoubleTextBoxCell c = GetCellByHeaderText(sHeaderText) as DataGridDoubleTextBoxCell;
            if (c != null)
                return c.Value;
            else
                return NLConstants.MISSING_VALUE;
        }

        /// <summary>
        /// Returns null when the header is missing or the cell is not a double cell.
        /// </summary>
        protected DataGridDoubleTextBoxCell GetDoubleCell(NLSmartString sHeaderText)
        {
            return GetCellByHeaderText(sHeaderText) as DataGridDoubleTextBoxCell;            
        }

        /// <summary>
        /// Does nothing when no double cell has this header, so a mistyped header fails silently.
        /// </summary>
        protected void SetDoubleCellValue(NLSmartString sHeaderText, double dValue)
        {
            DataGridDoubleTextBoxCell c = GetCellByHeaderText(sHeaderText) as DataGridDoubleTextBoxCell;
            if (c != null)
                c.Value = dValue;
        }

        /// <summary>
        /// The cell's AddStringMapping takes the display string first and the value second, which
        /// is the reverse of this method's parameter order.
        /// </summary>
        protected void AddDoubleStringMapping(NLSmartString sHeaderText, double dValue, String displayString)
        {
            DataGridDoubleTextBoxCell c = GetCellByHeaderText(sHeaderText) as DataGridDoubleTextBoxCell;
            if (c != null)
                c.AddStringMapping(displayString, dValue);
        }

        protected void RemoveDoubleStringMapping(NLSmartString sHeaderText, String displayString)
        {
            DataGridDoubleTextBoxCell c = GetCellByHeaderText(sHeaderText) as DataGridDoubleTextBoxCell;
            if (c != null)
                c.RemoveStringMapping(displayString);
        }

        /// <summary>
        /// Returns null both for a missing column and for a non-combo cell.
        /// </summary>
        public EntryItem<int> GetComboCellValue(NLSmartString sHeaderText)
        {
            DataGridComboBoxCell c = GetCellByHeaderText(sHeaderText) as DataGridComboBoxCell;
            if (c != null)
                return c.CurrentValue;
            else
                return null;
        } 
         

        /// <summary>
        /// Several cells added with the empty header share that header, so a header lookup reaches
        /// at most the first of them.
        /// </summary>
        public DataGridEmptyCell AddEmptyCell()
        {
            return AddEmptyCell(NLSmartString.Empty);
        }

        /// <summary>
        /// The new cell's column index equals the cell count before the call.
        /// </summary>
        public DataGridEmptyCell AddEmptyCell(NLSmartString sColHeaderText)
        {
            DataGridEmptyCell c = new DataGridEmptyCell(sColHeaderText);
            m_cells.Add(c);
            return c;
        }

        /// <summary>
        /// The first argument is the shown text; the column header defaults to empty.
        /// </summary>
        public DataGridReadonlyCell AddReadonlyCell(NLSmartString sText)
        {
            return AddReadonlyCell(sText, NLSmartString.Empty);
        }

        public DataGridReadonlyCell AddReadonlyCell(NLSmartString sText, NLSmartString sColHeaderText)
        {
            DataGridReadonlyCell c = new DataGridReadonlyCell(sText, sColHeaderText);
            m_cells.Add(c);
            return c;
        }

        /// <summary>
        /// Unlike the double-cell helpers, the text comes first and the header second.
        /// </summary>
        protected void SetReadonlyCellValue(NLSmartString sText, NLSmartString sColHeaderText)
        {
            DataGridReadonlyCell c = GetCellByHeaderText(sColHeaderText) as DataGridReadonlyCell;
            if (c != null)
                c.Text = sText;
        }

        public DataGridBitmapControlCell AddBitmapControlCell(NLSmartString sText, NLSmartBitmap bitmap)
        {
            return AddBitmapControlCell(sText, bitmap, NLSmartString.Empty);
        }

        public DataGridBitmapControlCell AddBitmapControlCell(NLSmartString sText, NLSmartBitmap bitmap, NLSmartString sColHeaderText)
        {
            DataGridBitmapControlCell c = new DataGridBitmapControlCell(sText, bitmap, sColHeaderText);
            m_cells.Add(c);
            return c;
        }

        /// <summary>
        /// Only the text is changed; the bitmap given at creation stays as it was.
        /// </summary>
        protected void SetBitmapControlCellValue(NLSmartString sText, NLSmartString sColHeaderText)
        {
            DataGridBitmapControlCell c = GetCellByHeaderText(sColHeaderText) as DataGridBitmapControlCell;
            if (c != null)
                c.Text = sText;
        }

        public DataGridDoubleTextBoxCell AddDoubleCell(
            double dValue,
            IDoubleFormatter formatter,
            NLSmartString sColHeaderText)
        {
            // The null is cast to the handler type so that the call resolves to the four-argument
            // overload below.
            return AddDoubleCell(dValue, formatter, (DataGridDoubleTextBoxValueChangedEventHandler)null, sColHeaderText);
        }

        public DataGridDoubleTextBoxCell AddDoubleCell(
            double dValue, 
            IDoubleFormatter formatter,
            DataGridDoubleTextBoxValueChangedEventHandler handler,
            NLSmartString sColHeaderText)
        {
            DataGridDoubleTextBoxCell c = new DataGridDoubleTextBoxCell(dValue, formatter, handler, sColHeaderText);
            m_cells.Add(c);
            return c;
        }

        public DataGridTextBoxCell AddTextCell(
            String sValue,
            DataGridTextBoxValueChangedEventHandler handler,
            DataGridTextBoxValueValidator validator,
            NLSmartString sColHeaderText)
        {
            DataGridTextBoxCell c = new DataGridTextBoxCell(sValue, handler, validator, sColHeaderText);
            m_cells.Add(c);
            return c;
        }

        /// <summary>
        /// A silent no-op when no text cell has this header.
        /// </summary>
        public void SetTextCellValue(String sValue, NLSmartString sColHeaderText)
        {
            DataGridTextBoxCell c = GetCellByHeaderText(sColHeaderText) as DataGridTextBoxCell;
            if (c != null)
                c.Value = sValue;
        }

        /// <summary>
        /// Returns String.Empty for a missing or non-text cell, which looks the same as a real
        /// empty value.
        /// </summary>
        public String GetTextCellValue(NLSmartString sHeaderText)
        {
            DataGridTextBoxCell c = GetCellByHeaderText(sHeaderText) as DataGridTextBoxCell;
            if (c != null)
                return c.Value;
            else
                return String.Empty;
        }

        /// <summary>
        /// The combo overloads all pass down to the seven-argument version, filling in null for the
        /// disabled-items handler and the custom label and false for opening on focus.
        /// </summary>
        public DataGridComboBoxCell AddComboBoxCell(
            EntryItem<int> intialValue,
            EntryItemList<int> items,
            DataGridComboBoxSelectItemChangedEventHandler selectItemChangedHandler,
            NLSmartString sColHeaderText)
        {
            // The cast on null selects the overload that takes a disabled-items handler rather
            // than the one that takes a custom label, since both have five parameters.
            return AddComboBoxCell(intialValue, items, selectItemChangedHandler, (DataGridGetDisabledItemsHandler)null, sColHeaderText);
        }

        public DataGridComboBoxCell AddComboBoxCell(
            EntryItem<int> intialValue,
            EntryItemList<int> items,
            DataGridComboBoxSelectItemChangedEventHandler selectItemChangedHandler,
            NLSmartString customLabel,
            NLSmartString sColHeaderText)
        {
            return AddComboBoxCell(intialValue, items, selectItemChangedHandler, (DataGridGetDisabledItemsHandler)null, false, customLabel, sColHeaderText);
        }

        public DataGridComboBoxCell AddComboBoxCell(
            EntryItem<int> intialValue,
            EntryItemList<int> items,
            DataGridComboBoxSelectItemChangedEventHandler selectItemChangedHandler,
            DataGridGetDisabledItemsHandler getDisabledItemsHandler,
            NLSmartString sColHeaderText)
        {
            return AddComboBoxCell(intialValue, items, selectItemChangedHandler, getDisabledItemsHandler, false, sColHeaderText);
        }

        public DataGridComboBoxCell AddComboBoxCell(
            EntryItem<int> intialValue,
            EntryItemList<int> items,
            DataGridComboBoxSelectItemChangedEventHandler selectItemChangedHandler,
            DataGridGetDisabledItemsHandler getDisabledItemsHandler,
            bool bOpenComboBoxOnFocus,
            NLSmartString sColHeaderText)
        {
            // Passing the label as null means no custom label is set.
            return AddComboBoxCell(intialValue, items, selectItemChangedHandler, getDisabledItemsHandler, bOpenComboBoxOnFocus, (NLSmartString)null, sColHeaderText);
        }


        public DataGridComboBoxCell AddComboBoxCell(
            EntryItem<int> intialValue,
            EntryItemList<int> items,
            DataGridComboBoxSelectItemChangedEventHandler selectItemChangedHandler,
            DataGridGetDisabledItemsHandler getDisabledItemsHandler,
            NLSmartString customLabel,
            NLSmartString sColHeaderText)
        {
            return AddComboBoxCell(intialValue, items, selectItemChangedHandler, getDisabledItemsHandler, false, customLabel, sColHeaderText);
        }


        public DataGridComboBoxCell AddComboBoxCell(
            EntryItem<int> intialValue,
            EntryItemList<int> items,
            DataGridComboBoxSelectItemChangedEventHandler selectItemChangedHandler,
            DataGridGetDisabledItemsHandler getDisabledItemsHandler,
            bool bOpenComboBoxOnFocus,
            NLSmartString customLabel,
            NLSmartString sColHeaderText)
        {
            // The cell is built first and only appended once its construction has finished.
            DataGridComboBoxCell c = new DataGridComboBoxCell(
                intialValue, 
                items,
                selectItemChangedHandler,
                getDisabledItemsHandler,
                bOpenComboBoxOnFocus,
                customLabel,
                sColHeaderText);
            m_cells.Add(c);
            return c;
        }

        /// <summary>
        /// A silent no-op when no combo cell has this header.
        /// </summary>
        protected void SetComboBoxCellValue(NLSmartString sHeaderText, EntryItem<int> value)
        {
            DataGridComboBoxCell c = GetCellByHeaderText(sHeaderText) as DataGridComboBoxCell;
            if (c != null)
                c.CurrentValue = value;
        }

        #endregion

        /// <summary>
        /// The list position is the column index; subclasses that insert or remove entries here
        /// directly shift the indexes that GetCellByColumnIndex and GetColumnNumberByHeaderText
        /// report.
        /// </summary>
        protected List<IDataGridDynamicCell> m_cells = new List<IDataGridDynamicCell>();
    }
}
