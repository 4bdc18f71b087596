/*
 * Holds one boolean workflow parameter: a current value, a default value and the default given at
 * construction. The current value reads as false or empty text while its validity flag is unset,
 * and the default likewise. Every public constructor funnels into one private constructor that
 * records an optional default and then seeds the current value from it. Values arrive from text,
 * from settings sources, or from another parameter, and leave as lower-case text, XML text or a
 * settings write. Text conversion in both directions uses the shared default formatter, while
 * Formatter only exposes the one passed in.
 */
using System;
using System.Globalization;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Workflow
{
	/// <summary>
	/// Boolean parameter.
	/// </summary>
	public class BoolParam : Param
	{
		/// <summary>
		/// Default bool value formatter.
		/// </summary>
		private class DefaultBoolValueFormatter : IBoolFormatter
		{
			#region IBoolFormatter Members

			public NLSmartString ToString(bool from)
			{
				// bool.ToString gives "True" or "False"; lowering it with the invariant culture
				// yields "true" or "false" in every locale.
				return NLSmartString.FromFixedText(from.ToString(
					CultureInfo.InvariantCulture).ToLower(CultureInfo.InvariantCulture));
			}

			public bool FromString(string from)
			{
				// Accepts true or false in any letter case, so it reads back what ToString writes;
				// other text throws FormatException.
				return Convert.ToBoolean(from);
			}

			#endregion
		}

		/// <summary>
		/// Default boolean value formatter.
		/// </summary>
		private static IBoolFormatter defaultFormatter = new DefaultBoolValueFormatter();

		/// <summary>
		/// Boolean formatter.
		/// </summary>
		private readonly IBoolFormatter formatter;

		/// <summary>
		/// Boolean formatter.
		/// </summary>
		public IBoolFormatter Formatter
		{
			get
			{
				return formatter;
			}
		}

		/// <summary>
		/// Boolean value.
		/// </summary>
		private bool boolValue;

		/// <summary>
		/// Boolean default value.
		/// </summary>
		private bool boolDefaultValue;

		/// <summary>
		/// Boolean original default value.
		/// </summary>
		private bool originalDefaultValue;

		/// <summary>
		/// Overloads taking a defaultValue pass useDefault true; the rest pass false, so such a
		/// parameter starts with no valid default and no valid value.
		/// </summary>
		public BoolParam(string name, ArgSettings settings) :
			this(name, settings, false, false, null, null)
		{
		}

		public BoolParam(string name, ArgSettings settings, params Param[] parentParams) :
			this(name, settings, false, false, null, parentParams)
		{
		}

		public BoolParam(string name, ArgSettings settings, bool defaultValue) :
			this(name, settings, true, defaultValue, null, null)
		{
		}

		public BoolParam(string name, ArgSettings settings, bool defaultValue, params Param[] parentParams) :
			this(name, settings, true, defaultValue, null, parentParams)
		{
		}

		public BoolParam(string name, ArgSettings settings, IBoolFormatter formatter) :
			this(name, settings, false, false, formatter, null)
		{
		}

		public BoolParam(string name, ArgSettings settings, IBoolFormatter formatter, params Param[] parentParams) :
			this(name, settings, false, false, formatter, parentParams)
		{
		}

		public BoolParam(string name, ArgSettings settings, bool defaultValue, IBoolFormatter formatter) :
			this(name, settings, true, defaultValue, formatter, null)
		{
		}

		public BoolParam(string name, ArgSettings settings, bool defaultValue, IBoolFormatter formatter, params Param[] parentParams) :
			this(name, settings, true, defaultValue, formatter, parentParams)
		{
		}

		#region Constructor helper

		/// <summary>
		/// Construct a boolean parameter.
		/// </summary>
		/// <param name="name">Parameter name.</param>
		/// <param name="settings">Parameter setting.</param>
		/// <param name="useDefault">Use default parameter.</param>
		/// <param name="defaultValue">Parameter default value.</param>
		/// <param name="formatter">Boolean formatter.</param>
		/// <param name="parentParams">Parent parameter array.</param>
		private BoolParam(string name, ArgSettings settings, bool useDefault, bool defaultValue, IBoolFormatter formatter, Param[] parentParams) :
			base(name, settings, parentParams)
		{
			// The default must be recorded before InitializeParam, which copies m_bDefaultValid
			// into m_bValid; in the other order a parameter with a default would start invalid.
			if (useDefault)
			{
				originalDefaultValue = defaultValue;
				m_bOriginalDefaultValid = true;
				SetOriginalDefaultValue(defaultValue);
			}

			InitializeParam();

			// A null formatter falls back to the shared DefaultBoolValueFormatter, so Formatter is
			// never null.
			this.formatter = (formatter == null) ? defaultFormatter : formatter;
		}

		/// <summary>
		/// Initialize the boolean parameter.
		/// </summary>
		private void InitializeParam()
		{
			// A parameter with a valid default starts valid and holding that default; one without
			// starts invalid with false. InvalidateParam reruns this to drop the current value.
			m_bValid = m_bDefaultValid;

			if (m_bValid)
			{
				boolValue = boolDefaultValue;
				m_bOnlyWithDefaultValue = true;
			}
			else
			{
				boolValue = false;
				m_bOnlyWithDefaultValue = false;
			}
		}

		#endregion

		protected override void ResetToOriginalDefaultValue()
		{
			// originalDefaultValue is set only in the constructor, so this undoes a default
			// replaced by ReadSettings. It marks the default valid even when the constructor had
			// none.
			SetOriginalDefaultValue(originalDefaultValue);
		}

		/// <summary>
		/// Set the default value.
		/// </summary>
		/// <param name="bNewValue">Boolean default value.</param>
		private void SetOriginalDefaultValue(bool bNewValue)
		{
			boolDefaultValue = bNewValue;
			m_bDefaultValid = true;
		}

		public override NLSmartString Value
		{
			get
			{
				return m_bValid ? defaultFormatter.ToString(boolValue) : NLSmartString.Empty;
			}
		}

		protected internal override void SyncValueWith(Param param)
		{
			BoolParam boolParam = param as BoolParam;

			if (boolParam == null)
				return;

			// Validity flags are copied together with the values so BoolValue and Value answer as
			// on the source; originalDefaultValue is not copied.
			m_bValid = boolParam.m_bValid;
			m_bDefaultValid = boolParam.m_bDefaultValid;

			boolValue = boolParam.boolValue;
			boolDefaultValue = boolParam.boolDefaultValue;
		}

		/// <summary>
		/// Capitalised "True" or "False", unlike Value; an invalid parameter yields "False".
		/// </summary>
		internal override string XmlValueString { get { return BoolValue.ToString(); } }

		public bool BoolValue
		{
			get
			{
				return m_bValid ? boolValue : false;
			}
		}

		/// <summary>
		/// Load personalized value.
		/// </summary>
		/// <param name="value">New value.</param>
		/// <param name="handler">Exclude handler.</param>
		internal void LoadPersonalizedValue(bool value, IsParamIncluded handler)
		{
			SetValue(value, true, handler);
		}

		/// <summary>
		/// Set the internal boolean value.
		/// </summary>
		/// <param name="bNewValue">New boolean value.</param>
		/// <param name="withNotes">User notification.</param>
		/// <param name="handler">Exclude handler.</param>
		private void SetValue(bool bNewValue, bool withNotes, IsParamIncluded handler)
		{
			// Notifies only when notes are wanted and the value is new. For example, a valid true
			// set to true gives no notification, while an invalid false set to false does.
			bool bNotify = withNotes && (!m_bValid || boolValue != bNewValue);
			boolValue = bNewValue;
			NotifyValueSet(bNotify, handler);
		}

		public override NLSmartString DefaultValue
		{
			get
			{
				return m_bDefaultValid ? defaultFormatter.ToString(boolDefaultValue) : NLSmartString.Empty;
			}
		}

		public bool DefaultBoolValue
		{
			get
			{
				return m_bDefaultValid ? boolDefaultValue : false;
			}
		}

		#region IXmlSaveableParam

		internal override void InvalidateParam(Settings.Settings setting, IsParamIncluded handler)
		{
			base.InvalidateParam(setting, handler);
			InitializeParam();
		}

		protected internal override void WriteSettings(ISettings setting)
		{
			// Writes BoolValue, so an invalid parameter is stored as false.
			setting.WriteSetting(Name, m_settings.Section, BoolValue);
		}

		#endregion

		internal override void SetValue(NLSmartString textValue, IsParamIncluded handler)
		{
			// Unparsable text throws in FromString before any state changes; parsed values always
			// request notifications.
			LoadPersonalizedValue(defaultFormatter.FromString(textValue.ToString()), handler);
		}

		internal override void ReadSettings()
		{
			if (m_settings == null)
				return;

			bool bChanged = false;
			bool autoValue = false;

			// autoValue is shared across all sources, so a later source that finds the key
			// overwrites an earlier one's value.
			foreach (ISettings cursetting in m_settings.Settings)
			{
				if (cursetting.ReadSetting(Name, m_settings.Section, ref autoValue))
				{
					bChanged = true;
				}
			}

			if (bChanged)
				SetValue(autoValue, false, null);

			// A value read at load becomes the new default, while originalDefaultValue keeps the
			// constructor's. For example, constructed with true and read false, DefaultBoolValue
			// becomes false, and ResetToOriginalDefaultValue brings back true.
			if (m_bValid && m_bDefaultValid)
			{
				SetOriginalDefaultValue(BoolValue);
			}
		}

		public override void RestoreFrom(Param param)
		{
			BoolParam savedParam = param as BoolParam;

			if (savedParam == null)
				return;

			// Base state is restored first, then both values; originalDefaultValue is left
			// unchanged.
			base.RestoreFrom(savedParam);

			boolValue = savedParam.boolValue;
			boolDefaultValue = savedParam.boolDefaultValue;
		}
	}
}
