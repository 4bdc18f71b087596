/*
 * Holds a workflow parameter whose value and default are doubles, turning them into display text
 * through an IDoubleFormatter and parsing user text back through the same formatter. Every public
 * constructor passes into one private constructor, which records an optional original default and
 * seeds the current value from it. Values set by users go through SetDoubleValueFromUser and the
 * private SetDoubleValue to NotifyValueSet. ReadSettings loads a stored value and may then make it
 * the new default, while ResetToOriginalDefaultValue brings back the default given at
 * construction. The validity flags (m_bValid, m_bDefaultValid, m_bOnlyWithDefaultValue) come from
 * Param and decide whether getters return data or the missing marker.
 */
using System;
using System.Globalization;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    public class DoubleParam : Param
    {
        private double _dblValue;
        private double _dblDefaultValue;
        /// <summary>
        /// Kept apart from _dblDefaultValue so that ResetToOriginalDefaultValue can undo a default
        /// that ReadSettings replaced.
        /// </summary>
        private double _dblOriginalDefaultValue;
        /// <summary>
        /// Never null once constructed, because the constructor falls back to DEFAULT_FORMATTER.
        /// </summary>
        private readonly IDoubleFormatter m_formatter;

        public IDoubleFormatter Formatter
        {
            get { return m_formatter; }
        }

        public DoubleParam(string name, ArgSettings settings) : this(name, settings, false, 0, null, null)
        {
        }

        public DoubleParam(string name, ArgSettings settings, params Param[] parentParams) : this(name, settings, false, 0, null, parentParams)
        {
        }

        public DoubleParam(string name, ArgSettings settings, double defaultValue) : this(name, settings, true, defaultValue, null, null)
        {
        }

        public DoubleParam(string name, ArgSettings settings, double defaultValue, params Param[] parentParams) : this(name, settings, true, defaultValue, null, parentParams)
        {
        }

        public DoubleParam(string name, ArgSettings settings, IDoubleFormatter formatter) : this(name, settings, false, 0, formatter, null)
        {
        }

        public DoubleParam(string name, ArgSettings settings, IDoubleFormatter formatter, params Param[] parentParams) : this(name, settings, false, 0, formatter, parentParams)
        {
        }

        public DoubleParam(string name, ArgSettings settings, double defaultValue, IDoubleFormatter formatter) : this(name, settings, true, defaultValue, formatter, null)
        {
        }

        public DoubleParam(string name, ArgSettings settings, double defaultValue, IDoubleFormatter formatter, params Param[] parentParams) : this(name, settings, true, defaultValue, formatter, parentParams)
        {
        }

        /// <summary>
        /// A double cannot express "no default", so bDefaultValid tells a real default of 0 apart
        /// from the placeholder 0 passed by the overloads that take no default.
        /// </summary>
        private DoubleParam(string name, ArgSettings settings, bool bDefaultValid, double defaultValue, IDoubleFormatter formatter, Param[] parentParams) : base(name, settings, parentParams)
        {

            if (bDefaultValid)
            {
                _dblOriginalDefaultValue = defaultValue;
                m_bOriginalDefaultValid = true;
                SetDefaultValue(defaultValue);
            }
            // Must run after the default is stored, so that the current value and validity copy
            // it; with no default the value becomes MISSING_VALUE and is invalid.
            InitValueFromDefault();
            m_formatter = (formatter == null) ? DEFAULT_FORMATTER : formatter;
        }

        protected override void ResetToOriginalDefaultValue()
        {
            // Only the default is restored; the current value stays as it is until
            // InitValueFromDefault runs again.
            SetDefaultValue(_dblOriginalDefaultValue);
        }

        private void SetDefaultValue(double value)
        {
            _dblDefaultValue = value;
            m_bDefaultValid = true;
        }

        private void InitValueFromDefault()
        {
            m_bValid = m_bDefaultValid;
            if (m_bValid)
            {
                _dblValue = _dblDefaultValue;
                // Marks that the value came from the default and was not set explicitly.
                m_bOnlyWithDefaultValue = true;
            }
            else
            {
                _dblValue = NLConstants.MISSING_VALUE;
                m_bOnlyWithDefaultValue = false;
            }
        }

        public NLSmartString AbsValue
        {
            get
            {
                // Example: a value of -2.5 is formatted as 2.5, without units.
                if (m_bValid)
                    return m_formatter.ToString(Math.Abs(_dblValue), true, false);
                return NLSmartString.Empty;
            }
        }

        public override NLSmartString Value
        {
            get
            {
                if (m_bValid)
                    return m_formatter.ToString(_dblValue, true, false);
                return NLSmartString.Empty;
            }
        }

        public NLSmartString ValueWithUnit
        {
            get
            {
                if (m_bValid)
                    return m_formatter.ToString(_dblValue, true, true);
                return NLSmartString.Empty;
            }
        }

        public NLSmartString AbsoluteValueWithUnit
        {
            get
            {
                if (m_bValid)
                    return m_formatter.ToString(Math.Abs(_dblValue), true, true);
                return NLSmartString.Empty;
            }
        }

        /// <summary>
        /// Copies the value and default with their validity flags, but not m_bOnlyWithDefaultValue
        /// or the original default; a parameter of another type is ignored.
        /// </summary>
        protected internal override void SyncValueWith(Param param)
        {
            DoubleParam theParam = param as DoubleParam;
            if (theParam != null)
            {
                m_bValid = theParam.m_bValid;
                m_bDefaultValid = theParam.m_bDefaultValid;
                _dblValue = theParam._dblValue;
                _dblDefaultValue = theParam._dblDefaultValue;
             }
        }
        internal override void SetValue(NLSmartString sValue, IsParamIncluded IsParamIncluded)
        {
            // Text that the default formatter cannot parse throws FormatInvalidValueException
            // before any field changes.
            SetDoubleValueFromUser(m_formatter.FromString(sValue.ToString()), IsParamIncluded);
        }
        /// <summary>
        /// The invariant culture keeps the text independent of locale, so 1.5 is written as "1.5"
        /// and never "1,5"; an invalid value writes MISSING_VALUE.
        /// </summary>
        internal override string XmlValueString => DoubleValue.ToString(CultureInfo.InvariantCulture);
        public double DoubleValue
        {
            get
            {
                if (m_bValid)
                    return _dblValue;
                return NLConstants.MISSING_VALUE;
            }
        }

        public void SetDoubleValue(double dblValue)
        {
            SetDoubleValueFromUser(dblValue, null);
        }

        internal void SetDoubleValueFromUser(double dblValue, IsParamIncluded IsParamIncluded)
        {
            SetDoubleValue(dblValue, true, IsParamIncluded);
        }

        private void SetDoubleValue(double newValue, bool bNotifyUI, IsParamIncluded IsParamIncluded)
        {
            // Notification is asked for only on a real change. Example: valid 3.0 set to 3.0 gives
            // false, while any value set on an invalid parameter gives true.
            bool bNotify = bNotifyUI && ((!m_bValid) || (_dblValue != newValue));
            _dblValue = newValue;
            NotifyValueSet(bNotify, IsParamIncluded);
        }

        public override NLSmartString DefaultValue
        {
            get
            {
                // Uses DEFAULT_FORMATTER rather than m_formatter, so the default is shown as a
                // plain number whatever formatter the parameter has.
                if (m_bDefaultValid)
                    return DEFAULT_FORMATTER.ToString(_dblDefaultValue, true, false);
                return NLSmartString.Empty;
            }
        }

        public double DefaultDoubleValue
        {
            get
            {
                if (m_bDefaultValid)
                    return _dblDefaultValue;
                return NLConstants.MISSING_VALUE;
            }
        }

        internal override void InvalidateParam(Brimeto.TELMELIX.Framework.Settings.Settings settings, IsParamIncluded IsParamIncluded)
        {
            base.InvalidateParam(settings, IsParamIncluded);
            // After the base class invalidates the parameter, the value and flags are rebuilt from
            // the current default.
            InitValueFromDefault();
        }

        protected internal override void WriteSettings(ISettings setting)
        {
            // Stores the raw double, not formatted text, under the parameter name in its
            // configured section.
            setting.WriteSetting(Name, m_settings.Section, _dblValue);
        }

        internal override void ReadSettings()
        {
            // A parameter built without settings has nothing to load.
            if (m_settings == null)
                return;

            bool bPerformConvert = false;
            double dblValueTmp = NLConstants.MISSING_VALUE;

            ISettings[] setteings = m_settings.Settings;

            // Every source shares dblValueTmp, so with several sources a later successful read
            // takes precedence over an earlier one.
            for (int i = 0; i < setteings.Length; i++)
            {
                if (setteings[i].ReadSetting(Name, m_settings.Section, ref dblValueTmp))
                {
                    bPerformConvert = true;
                }
            }

            if (bPerformConvert)
                SetDoubleValue(dblValueTmp, false, null);

            // A loaded value becomes the new default only when a default already exists. Example:
            // default 10, stored 12 gives a default of 12, and the original 10 stays available for
            // reset.
            if (m_bValid && m_bDefaultValid)
                SetDefaultValue(DoubleValue);
        }

        public override void RestoreFrom(Param param)
        {
            DoubleParam dbl = param as DoubleParam;
            if (dbl != null)
            {
                // Base state is restored first, then the double fields; a parameter of another
                // type changes nothing.
                base.RestoreFrom(param);
                _dblValue = dbl._dblValue;
                _dblDefaultValue = dbl._dblDefaultValue;
            }
        }

        private static IDoubleFormatter DEFAULT_FORMATTER = new DefaultDoubleFormatter();

        /// <summary>
        /// Ignores the edit, unit, precision and culture arguments: every overload returns the
        /// result of ToString(double).
        /// </summary>
        private class DefaultDoubleFormatter : IFormatter, IDoubleFormatter
        {
            public NLSmartString ToString(double dblFrom, bool bForEdit)
            {
                return ToString(dblFrom);
            }

            public NLSmartString ToString(double dblFrom, bool bForEdit, int nLeftPrecision)
            {
                return ToString(dblFrom);
            }

            public NLSmartString ToString(double dblFrom, bool bForEdit, bool bAppendUnits)
            {
                return ToString(dblFrom);
            }

            public NLSmartString ToString(double dblFrom, bool bForEdit, bool bAppendUnits, int precision)
            {
                return ToString(dblFrom);
            }

            public NLSmartString ToString(double dblFrom, bool bForEdit, bool bAppendUnits, int precision, bool bUseInvariantCultureDecimal)
            {
                return ToString(dblFrom);
            }

            public NLSmartString ToString(double dblFrom)
            {
                return NLSmartString.From(dblFrom, "");
            }

            public NLSmartString ToString(double dblFrom, int precision)
            {
                return ToString(dblFrom);
            }

            public double FromString(string sFrom)
            {
                double dblRes = NLConstants.MISSING_VALUE;
                try
                {
                    dblRes = Convert.ToDouble(sFrom);
                }
                catch
                {
                    // Any parse failure is reported as FormatInvalidValueException, and the
                    // original exception is dropped.
                    throw new FormatInvalidValueException();
                }
                return dblRes;
            }

            /// <summary>
            /// The setter discards the value, so this formatter has no units.
            /// </summary>
            public object FormatterUnits { set { } }
        }
    }
}
