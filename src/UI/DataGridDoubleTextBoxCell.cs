/*
 * Holds a double edited as text in a grid cell. Typed text is first matched, ignoring case,
 * against an optional table of display strings to numbers, and otherwise parsed by the formatter.
 * A change in the stored number calls the change handler with the row and column. Display runs the
 * lookup in reverse: a mapped string wins when its number equals the value or formats to the same
 * text, and otherwise the formatted number is shown. The table is null until AddStringMapping
 * first creates it.
 */
using System;
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;

namespace Brimeto.TELMELIX.UI
{
	public class DataGridDoubleTextBoxCell : BaseDataGridDynamicCell
	{
		/// <summary>
		/// Marks a cell with no usable number; IsValueValid rejects it unless a mapping points to
		/// it.
		/// </summary>
		private const double BEST_VALUE_DEFAULT = NLConstants.MISSING_VALUE;

		private bool m_bReadOnly;
		private double m_dValue;
		private bool m_bIsEmptyStringValueAllowed;
		private Dictionary<string, double> m_dictStringMap;
		private readonly IDoubleFormatter m_formatter;
		private readonly DataGridDoubleTextBoxValueChangedEventHandler m_valueChangedHandler;

		public override DataGridDynamicCellTypes CellType
		{
			get { return DataGridDynamicCellTypes.TextBox; }
		}

		public override bool IsReadOnly
		{
			get { return m_bReadOnly; }
			set { m_bReadOnly = value; }
		}

		public override bool IsValueValid
		{
			get
			{
				if (IsReadOnly)
					return true;

				if (m_dictStringMap != null)
				{
					// A mapping that targets the sentinel value makes it count as valid.
					if (m_dictStringMap.ContainsValue(Value))
						return true;
				}
				if (this.Value != BEST_VALUE_DEFAULT)
					return true;

				return false;
			}
		}

		public double Value
		{
			get { return m_dValue; }
			set { m_dValue = value; }
		}

		public bool IsEmptyStringValueAllowed
		{
			get { return m_bIsEmptyStringValueAllowed; }
			set { m_bIsEmptyStringValueAllowed = value; }
		}

		public DataGridDoubleTextBoxCell(double value, IDoubleFormatter formatter, DataGridDoubleTextBoxValueChangedEventHandler valueChangedHandler, NLSmartString colHeaderText)
			: base(colHeaderText)
		{
			Value = value;
			IsReadOnly = false;
			IsEmptyStringValueAllowed = false;
			m_dictStringMap = null;
			m_formatter = formatter;
			m_valueChangedHandler = valueChangedHandler;
		}

		public void SetValue(string value, int iCurrentRow, int iCurrentCol)
		{
			const double DEFAULT_VALUE = BEST_VALUE_DEFAULT;
			double dValue = DEFAULT_VALUE;
			bool bDictionaryContainsValue = false;

			if (m_dictStringMap != null)
			{
				// No break, so if several keys match ignoring case (for example "N/A" and "n/a"),
				// the last one in enumeration order wins.
				foreach (var item in m_dictStringMap.Keys)
				{
					if (item.Equals(value, StringComparison.OrdinalIgnoreCase))
					{
						dValue = m_dictStringMap[item];
						bDictionaryContainsValue = true;
					}
				}
			}

			if (bDictionaryContainsValue == false)
			{
				// Only an unmapped empty or null string with IsEmptyStringValueAllowed set skips
				// the formatter, leaving dValue at the sentinel value.
				if ((IsEmptyStringValueAllowed == false) || (string.IsNullOrEmpty(value) == false))
					dValue = m_formatter.FromString(value);
			}

			// An unchanged value returns early, so the handler only fires on a real change.
			if (Value == dValue)
				return;

			Value = dValue;
			RaiseValueChangedEvent(iCurrentRow, iCurrentCol);
		}

		public override string ToString()
		{
			string sRetStr = GetTextStringWithException();
			if (sRetStr != null)
			{
				return sRetStr;
			}
			return ToSmartString().ToString();
		}

		public NLSmartString ToSmartString()
		{
			string sRetStr = GetTextStringWithException();
			if (sRetStr != null)
			{
				return NLSmartString.FromFixedText(sRetStr);
			}
			return m_formatter.ToString(Value, true, false);
		}

		private string GetTextStringWithException()
		{
			if (m_dictStringMap != null)
			{
				foreach (var item in m_dictStringMap.Keys)
				{
					// Comparing formatted text also matches numbers that differ only beyond the
					// displayed precision; the first matching key in enumeration order is
					// returned.
					if (m_dictStringMap[item] == Value || m_formatter.ToString(m_dictStringMap[item], true, false).Equals(m_formatter.ToString(Value, true, false)))
					{
						return item;
					}
				}
			}
			return null;
		}

		public NLSmartString GetEditableSmartString()
		{
			// A real number is always shown formatted for editing, even when a mapping exists;
			// mapped text or empty is used only for the sentinel value.
			if (Value != BEST_VALUE_DEFAULT)
				return m_formatter.ToString(Value, true, false);
			string sRetStr = GetTextStringWithException();
			if (sRetStr != null)
			{
				return NLSmartString.FromFixedText(sRetStr);
			}
			return NLSmartString.Empty;
		}

		public bool ContainsStringMapping(string displayString)
		{
			if (m_dictStringMap != null)
				return m_dictStringMap.ContainsKey(displayString);
			return false;
		}


		public void AddStringMapping(string displayString, double value)
		{
			if (m_dictStringMap == null)
				m_dictStringMap = new Dictionary<string,double>();
			// The indexer replaces the number for a display string that is already present.
			m_dictStringMap[displayString] = value;
		}


		public void RemoveStringMapping(string displayString)
		{
			if (m_dictStringMap != null)
				m_dictStringMap.Remove(displayString);
		}

		private void RaiseValueChangedEvent(int iCurrentRow, int iCurrentCol)
		{
			if (m_valueChangedHandler == null)
				return;
			m_valueChangedHandler(this, iCurrentRow, iCurrentCol);
		}
	}
}
