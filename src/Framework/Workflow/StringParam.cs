/*
 * Holds one text-valued workflow parameter, tracking its current value, its default value and the
 * default given at construction. Any constructor that receives a default stores it as both the
 * original and the active default, then resets the value to it; otherwise the value starts empty
 * and invalid. Values arrive through SetValue from callers or through ReadSettings from the
 * settings sources, and both paths go through SetValueImpl, which reports to NotifyValueSet
 * whether anything changed. Other instances can copy their state in through SyncValueWith or
 * RestoreFrom.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.Workflow
{
    public class StringParam : Param
    {
        public StringParam(string name, ArgSettings settings)
            : this(name, settings, false, null, null)
        {
        }

        public StringParam(string name, ArgSettings settings, params Param[] parentParams)
            : this(name, settings, false, null, parentParams)
        {
        }

        public StringParam(string name, ArgSettings settings, string defaultValue)
            : this(name, settings, true, defaultValue, null)
        {
        }

        public StringParam(string name, ArgSettings settings, string defaultValue, params Param[] parentParams)
            : this(name, settings, true, defaultValue, parentParams)
        {
        }

        private string m_sValue = "";
        private string m_sDefaultValue = "";
        private string m_original_sDefaultValue = "";

        /// <summary>
        /// The public overloads pass hasDefaultValue separately so that a null default can still be
        /// told apart from having no default. Reset must run last because it reads the default
        /// flags set just above.
        /// </summary>
        private StringParam(string name, ArgSettings settings, bool hasDefaultValue, string defaultValue,
            Param[] parentParams)
            : base(name, settings, parentParams)
        {
            if (hasDefaultValue)
            {
                m_original_sDefaultValue = defaultValue;
                m_bOriginalDefaultValid = true;
                SetDefaultValue(defaultValue);
            }
            Reset();
        }
        
        /// <summary>
        /// reset to the default value, or to an empty string if there is none.
        /// </summary>
        private void Reset()
        {
            // The value counts as valid exactly when a default exists, so a parameter without a
            // default reads as Value empty until something sets it.
            m_bValid = m_bDefaultValid;

            if (m_bValid)
            {
                m_sValue = m_sDefaultValue;
                m_bOnlyWithDefaultValue = true;
            }
            else
            {
                m_sValue = string.Empty;
                m_bOnlyWithDefaultValue = false;
            }
        }
        
        protected override void ResetToOriginalDefaultValue()
        {
            // Only the default changes here, not the current value. If no default was given at
            // construction, this still marks the default valid, with the empty string as its
            // value.
            SetDefaultValue(m_original_sDefaultValue);
        }
        /// <summary>
        /// Sets the new default value.
        /// </summary>
        /// <param name="value"> New default value.</param>
        private void SetDefaultValue(string value)
        {
            m_sDefaultValue = value;
            m_bDefaultValid = true;
        }

        protected internal override void SyncValueWith(Param param)
        {
            // Any parameter that is not a StringParam is ignored. The validity flags are copied
            // together with the strings, so the two instances match completely afterwards.
            var spar = param as StringParam;

            if (spar == null)
                return;
            
            m_bValid = spar.m_bValid;
            m_sValue = spar.m_sValue;
            m_bDefaultValid = spar.m_bDefaultValid;
            m_sDefaultValue = spar.m_sDefaultValue;
        }

        internal override void SetValue(NLSmartString value, IsParamIncluded isParamIncluded)
        {
            SetValueImpl(value, true, isParamIncluded);
        }

        private void SetValueImpl(NLSmartString value, bool bNotify, IsParamIncluded isParamIncluded)
        {
            // cast to string
            var strValue = value.ToString();

            //chek validity
            var fValueChanged = false;

            // With bNotify false, as ReadSettings passes, the change flag stays false.
            // NotifyValueSet is still called, but it is told nothing changed.
            if (bNotify)
            {
                // An invalid parameter counts as changed even when the new text matches the stored
                // one, for example an empty string set on a fresh parameter with no default.
                if (!m_bValid)
                {
                    // something changed.
                    fValueChanged = true;
                }
                else if(m_sValue != strValue)
                {
                    // value really changed
                    fValueChanged = true;
                }
            }

            // save it back
            m_sValue = strValue;

            // notify anyone interested
            NotifyValueSet(fValueChanged, isParamIncluded);
        }

        public override NLSmartString Value
        {
            get
            {
                // Returns empty while invalid, whereas StringValue below returns the stored text
                // whatever the validity.
                if (m_bValid)
                    return NLSmartString.FromFixedText(m_sValue);

                return NLSmartString.Empty;
            }
        }

        internal override string XmlValueString
        {
            get { return StringValue; }
        }

        public string StringValue
        {
            get { return m_sValue; }
        }

        public override NLSmartString DefaultValue
        {
            get
            {
                if (m_bDefaultValid)
                    return NLSmartString.FromFixedText(m_sDefaultValue);

                return NLSmartString.Empty;
            }
        }

        /// <summary>
        /// Save our settings in the specified Settings object
        /// </summary>
        internal override void InvalidateParam(Settings.Settings settings, IsParamIncluded isParamIncluded)
        {
            base.InvalidateParam(settings, isParamIncluded);

            // Runs after the base call, so the value falls back to the current default, which
            // ReadSettings may have replaced.
            Reset();
        }

        protected internal override void WriteSettings(ISettings setting)
        {
            setting.WriteSetting(Name, m_settings.Section, m_sValue);
        }

        internal override void ReadSettings()
        {
            if (m_settings == null)
                return;

            var fIsSettingAvailable = false;
            var sValue = string.Empty;
            var settings = m_settings.Settings;
            // Every source is queried and each successful read overwrites sValue, so the last
            // source in the array that holds the setting wins.
            for (var i = 0; i < settings.Length; i++)
            {
                var setting = settings[i];
                if (setting.ReadSetting(Name, m_settings.Section, ref sValue))
                {
                    fIsSettingAvailable = true;
                }
            }

            if (fIsSettingAvailable)
                SetValueImpl(NLSmartString.FromFixedText(sValue), false, null);
            // A value from settings becomes the new default, but only when a default already
            // existed. A parameter built without one never gains a default this way.
            if (m_bValid && m_bDefaultValid)
                SetDefaultValue(m_sValue); // inhert current value as default value
        }

        public override void RestoreFrom(Param param)
        {
            var src = param as StringParam;

            if (src == null)
                return;
            
            // The base class restores its own state first. Then the value and default strings are
            // copied, and a source that is not a StringParam is ignored.
            base.RestoreFrom(src);
            m_sValue = src.m_sValue;
            m_sDefaultValue = src.m_sDefaultValue;
        }
    }
}
