/*
 * Holds an integer workflow parameter as a current value and a current default, each with its own
 * validity flag, plus the original default given at construction. Every constructor funnels into
 * the private one, which records the default and then resets the value from it. Values arrive as
 * text through SetValue, as ints through SetFromInt, or from settings sources in ReadSettings, and
 * all of these end in SetInt. WriteSettings, XmlValueString and IntValue report Int32.MaxValue
 * when no valid value is held.
 */
using System;

using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.Workflow
{
  public class IntParam : Param
  {
    #region Formatter

    /// <summary>
    /// Renders ints as decimal text and parses them back with Convert.ToInt32, which throws on
    /// non-numeric or out-of-range text and returns 0 for a null string.
    /// </summary>
    private class DefaultIntFormatter : IFormatter, IIntFormatter
    {
      #region IIntFormatter Members

      public NLSmartString ToString(int from)
      {
        return NLSmartString.From(from);
      }

      public int FromString(string from)
      {
        return Convert.ToInt32(from);
      }

      #endregion
    }

    #endregion

    #region Constructors
  
    public IntParam(string name, ArgSettings settings)
      : this(name, settings, false, 0, null, null)
    {
    }
  
    public IntParam(string name, ArgSettings settings, params Param[] parentParams)
      : this(name, settings, false, 0, null, parentParams)
    {
    }
  
    public IntParam(string name, ArgSettings settings, int defaultValue)
      : this(name, settings, true, defaultValue, null, null)
    {
    }

    public IntParam(string name, ArgSettings settings, int defaultValue, params Param[] parentParams)
      : this(name, settings, true, defaultValue, null, parentParams)
    {
    }
  
    public IntParam(string name, ArgSettings settings, IIntFormatter formatter)
      : this(name, settings, false, 0, formatter, null)
    {
    }
  
    public IntParam(string name, ArgSettings settings, IIntFormatter formatter, params Param[] parentParams)
      : this(name, settings, false, 0, formatter, parentParams)
    {
    }

    public IntParam(string name, ArgSettings settings, int defaultValue, IIntFormatter formatter)
      : this(name, settings, true, defaultValue, formatter, null)
    {
    }

    public IntParam(string name, ArgSettings settings, int defaultValue, IIntFormatter formatter, 
      params Param[] parentParams)
      : this(name, settings, true, defaultValue, formatter, parentParams)
    {
    }
  
    /// <summary>
    /// The withDefault flag is what tells "no default" apart from a default of 0. The default must
    /// be stored before InternalReset so the value starts equal to it; without one the value starts
    /// invalid at Int32.MaxValue.
    /// </summary>
    private IntParam(string name, ArgSettings settings, bool withDefault, int defaultValue, IIntFormatter formatter,
      Param[] parentParams)
      : base(name, settings, parentParams)
    {
      if (withDefault)
      {
        m_nOriginalDefaultValue = defaultValue;
        m_bOriginalDefaultValid = true;
      
        Default(defaultValue);
      }

      InternalReset();
    
      // A null formatter falls back to the shared decimal formatter.
      m_formatter = (formatter == null) ? DEFAULT_FORMATTER : formatter;
    }
  
    #endregion

    #region Override Methods

    /// <summary>
    /// Marks the default valid even when the parameter was built without one, in which case the
    /// original default is still 0.
    /// </summary>
    protected override void ResetToOriginalDefaultValue()
    {
      Default(m_nOriginalDefaultValue);
    }

    private void Default(int v)
    {
      m_nDefaultValue = v;
      m_bDefaultValid = true;
    }    

    #endregion

    /// <summary>
    /// Stringified value
    /// </summary>
    public override NLSmartString Value
    {
      get
      {
        // Always uses the shared decimal formatter, whatever formatter was passed to the
        // constructor.
        return m_bValid ? DEFAULT_FORMATTER.ToString(m_nValue) : NLSmartString.Empty;
      }
    }
    
    internal override void SetValue(NLSmartString value, IsParamIncluded isParamIncluded)
    {
      // A parse exception is thrown before SetFromInt runs, so the stored value is left unchanged.
      SetFromInt(DEFAULT_FORMATTER.FromString(value.ToString()), isParamIncluded);
    }

    /// <summary>
    /// String representation of parameter value as it is in settings
    /// </summary>
    internal override string XmlValueString
    {
      get
      {
        // An invalid value yields "2147483647", the text of Int32.MaxValue.
        int value     = IntValue;
        string result = value.ToString();
        return result;
      }
    }

    /// <summary>
    /// Int value
    /// </summary>
    public int IntValue
    {
      get
      {
        return m_bValid ? m_nValue : Int32.MaxValue;
      }
    }

    /// <summary>
    /// Resets value to the default, or to invalid state when there is no default
    /// </summary>
    private void InternalReset()
    {
      // For example, with a default of 5 the value becomes 5 and is flagged as only holding the
      // default; with no default it becomes invalid.
      m_bValid = m_bDefaultValid;

      if (m_bValid)
      {
        m_nValue = m_nDefaultValue;
        m_bOnlyWithDefaultValue = true;
      }
      else
      {
        m_nValue = Int32.MaxValue;
        m_bOnlyWithDefaultValue = false;
      }
    }

    protected internal override void SyncValueWith(Param param)
    {
      IntParam other = param as IntParam;
      if (other == null)
        return;

      // Copies validity, value and default, but not the original default or the formatter.
      m_bValid                = other.m_bValid;
      m_nValue                = other.m_nValue;
      m_bDefaultValid         = other.m_bDefaultValid;
      m_nDefaultValue         = other.m_nDefaultValue;
    }

    /// <summary>
    /// Sets int value
    /// </summary>
    /// <param name="value">Int value for setting</param>
    /// <param name="isParamIncluded">Tells if this param should be included into scan line</param>
    internal void SetFromInt(int value, IsParamIncluded isParamIncluded)
    {
      SetInt(value, true, isParamIncluded);
    }

    private void SetInt(int value, bool notify, IsParamIncluded isParamIncluded)
    {
      // Counts as a change only when notifying and the value was invalid or differs. For example,
      // a valid 3 set to 3 is no change, while 3 set to 4 is a change.
      bool changed = notify && (!m_bValid || value != m_nValue);

      m_nValue = value;

      NotifyValueSet(changed, isParamIncluded);
    }

    /// <summary>
    /// Default value
    /// </summary>
    public override NLSmartString DefaultValue
    {
      get
      {
        return m_bDefaultValid ? DEFAULT_FORMATTER.ToString(m_nDefaultValue) : NLSmartString.Empty;
      }
    }
    
    /// <summary>
    /// Int value of default
    /// </summary>
    public int DefaultIntValue
    {
      get
      {
        return m_bDefaultValid ? m_nDefaultValue : Int32.MaxValue;
      }
    }    

    public IIntFormatter Formatter
    {
      get
      {
        return m_formatter;
      }
    }

    internal override void InvalidateParam(Settings.Settings settings, IsParamIncluded isParamIncluded)
    {
      base.InvalidateParam(settings, isParamIncluded);

      InternalReset();
    }

    protected internal override void WriteSettings(ISettings setting)
    {
      // Writes IntValue, so an invalid parameter is stored as Int32.MaxValue.
      setting.WriteSetting(Name, m_settings.Section, IntValue);     
    }

    internal override void ReadSettings()
    {
      if (m_settings == null)
        return;

      bool found = false;
      int value  = 0;

      // Every source is queried into the same variable, so when several hold the setting, the last
      // one that matches wins.
      ISettings[] settings = m_settings.Settings;
      for (int i = 0; i < settings.Length; i++) 
      {
        ISettings setting = settings[i];
        if (setting.ReadSetting(Name, m_settings.Section, ref value))
          found = true;
      }
      
      if (found)
        SetInt(value, false, null);
      
      // When both value and default are valid, the loaded value becomes the new default. For
      // example, a default of 5 and a stored 7 leave both at 7.
      if (!m_bValid || !m_bDefaultValid)
        return;

      Default(IntValue);
    }

    public override void RestoreFrom(Param param)
    {
      // Anything other than an IntParam is ignored; only the default and the value are copied
      // here.
      IntParam other = param as IntParam;
      if (other == null)
        return;

      base.RestoreFrom(other);

      m_nDefaultValue = other.m_nDefaultValue;
      m_nValue        = other.m_nValue;
    }

    private static readonly IIntFormatter DEFAULT_FORMATTER = new DefaultIntFormatter();

    private int m_nOriginalDefaultValue;
    private int m_nDefaultValue;
    private int m_nValue;

    private readonly IIntFormatter m_formatter;
  } 
}
