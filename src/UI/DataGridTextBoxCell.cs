/*
 * Holds a plain string in a grid cell. SetValue stores new text and calls the change handler only
 * when the text differs. It then calls the validator delegate on every call. IsValueValid always
 * reports true, so any checking happens in that delegate.
 */
namespace Brimeto.TELMELIX.UI
{
	using Notelib;

	public class DataGridTextBoxCell : BaseDataGridDynamicCell
	{
		private bool m_bReadOnly;
		private string m_sValue;
		private bool m_bIsEmptyStringValueAllowed;
		private readonly DataGridTextBoxValueChangedEventHandler m_valueChangedHandler;
		private readonly DataGridTextBoxValueValidator m_bValid;

		public override DataGridDynamicCellTypes CellType
		{
			get { return DataGridDynamicCellTypes.StringTextBox; }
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
				return true;
			}
		}

		public string Value
		{
			get { return m_sValue; }
			set { m_sValue = value; }
		}

		public bool IsEmptyStringValueAllowed
		{
			get { return m_bIsEmptyStringValueAllowed; }
			set { m_bIsEmptyStringValueAllowed = value; }
		}

		public DataGridTextBoxCell(string value, DataGridTextBoxValueChangedEventHandler valueChangedHandler, DataGridTextBoxValueValidator validator, NLSmartString colHeaderText)
			: base(colHeaderText)
		{
			Value = value;
			IsReadOnly = false;
			// Empty text is allowed by default, unlike the numeric cell.
			IsEmptyStringValueAllowed = true;
			m_valueChangedHandler = valueChangedHandler;
			m_bValid = validator;
		}

		public void SetValue(string value, int iCurrentRow, int iCurrentCol)
		{
			// String inequality compares content, so null and "" count as different and trigger
			// the handler.
			if (Value != value)
			{
				Value = value;
				RaiseValueChangedEvent(iCurrentRow, iCurrentCol);
			}
			Value = value;
			// The validator runs whether or not the value changed, with the same row and column.
			RaiseValidationFailedEvent(iCurrentRow, iCurrentCol);
		}

		public override string ToString()
		{
			return Value ?? ToSmartString().ToString();
		}

		public NLSmartString ToSmartString()
		{
			NLSmartString sRetStr;
			string s = Value;
			sRetStr = NLSmartString.FromFixedText(s);
			return sRetStr;
		}

		public NLSmartString GetEditableSmartString()
		{
			string s = Value;
			// A null value is shown as an empty smart string for editing.
			return s != null ? NLSmartString.FromFixedText(s) : NLSmartString.Empty;
		}

		private void RaiseValueChangedEvent(int iCurrentRow, int iCurrentCol)
		{
			if (m_valueChangedHandler == null)
				return;
			m_valueChangedHandler(this, iCurrentRow, iCurrentCol);
		}
		private void RaiseValidationFailedEvent(int iCurrentRow, int iCurrentCol)
		{
			if (m_bValid == null)
				return;
			m_bValid(this, iCurrentRow, iCurrentCol);
		}
	}
}
