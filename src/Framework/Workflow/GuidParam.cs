namespace Brimeto.TELMELIX.Framework.Workflow
{
  #region Using directives
  using System;

  using Brimeto.Notelib;

  using Brimeto.TELMELIX.Framework.Settings;
  using Brimeto.TELMELIX.Framework.Converter;

  #endregion
  /// <summary>
  /// The param class to wrap a Guid parameter\n
  /// The value is a Guid.Empty by default
  /// </summary>
  public class GuidParam : Param
  {
    private Guid oValue;
    private Guid oDefaultDoubleValue;
    private Guid oDefaultValue;

    /// <summary>
    /// Constructs an GuidParam by name and argument settings
    /// </summary>
    /// <param name="name">The param name</param>
    /// <param name="settings">The argument settings</param>
    public GuidParam(string name, ArgSettings settings)
      : this(name, settings, false, Guid.Empty, null) { }

    /// <summary>
    /// Constructs an GuidParam by name, argument settings and
    /// parent params
    /// </summary>
    /// <param name="name">The param name</param>
    /// <param name="settings">The argument settings</param>
    /// <param name="parentParams">The parent params, use user to set 
    /// the parent file name that points to the Custom Composite Entities defined in 
    /// SCS workflow style xm</param>
    public GuidParam(string name, ArgSettings settings, params Param[] parentParams)
      : this(name, settings, false, Guid.Empty, parentParams) { }

    /// <summary>
    /// Constructs an GuidParam by name, argument settings and
    /// default value
    /// </summary>
    /// <param name="name">The param name</param>
    /// <param name="settings">The argument settings</param>
    /// <param name="defaultValue">The default guid value</param>
    public GuidParam(string name, ArgSettings settings, Guid defaultValue)
      : this(name, settings, true, defaultValue, null) { }

    /// <summary>
    /// Constructs an GuidParam by name, argument settings and
    /// default value
    /// </summary>
    /// <param name="name">The param name</param>
    /// <param name="settings">The argument settings</param>
    /// <param name="defaultValue">The default guid value</param>
    ///<param name="parentParams">The parent params, use user to set 
    /// the parent file name that points to the Custom Composite Entities defined in 
    /// SCS workflow style xm</param>
    public GuidParam(string name, ArgSettings settings, Guid defaultValue,
      params Param[] parentParams)
      : this(name, settings, true, defaultValue, parentParams) { }

		/// <summary>
		/// Constructs a GuidParam
		/// </summary>
		/// <param name="name">The GuidParam name</param>
		/// <param name="settings">The argument settings</param>
		/// <param name="bHasDefaultValue">False if no default value can
		/// be set yet, otherwise true</param>
		/// <param name="defaultValue">The default value.  This value
		/// will be ignored if bHasDefaultValue is false</param>
		/// <param name="parentParams">The parent params, use user to set 
		/// the parent file name that points to the Custom Composite Entities defined in 
		/// SCS workflow style xm</param>
    private GuidParam(string name, ArgSettings settings,
      bool bHasDefaultValue, Guid defaultValue, Param[] parentParams)
      : base(name, settings, parentParams)
    {
      if (bHasDefaultValue)
      {
        oDefaultValue = defaultValue;
				// The original default is recorded apart from the working default so
				// ResetToOriginalDefaultValue can bring it back after loads have overwritten the
				// working default.
				m_bOriginalDefaultValid = true;
        SetDefaultValue(defaultValue);
      }
      // Starts the current value from the default; with no default the param begins invalid and
      // Value returns empty.
      SyncValue();
    }

    /// <summary>
    /// Guid data type reset to original default value
    /// </summary>
    protected override void ResetToOriginalDefaultValue()
    {
      // Data type Guid reset to original default value
      SetDefaultValue(oDefaultValue);
    }

    /// <summary>
    /// Sets the default value\n
    /// This function is used during configuration phase
    /// </summary>
    /// <param name="defValue">The default guid value</param>
    private void SetDefaultValue(Guid defValue)
    {
      // Only the working default changes; oDefaultValue, the original, is kept for reset.
      oDefaultDoubleValue = defValue;
      m_bDefaultValid = true;
    }

    /// <summary>
    /// Sync the current value with the default value
    /// </summary>
    private void SyncValue()
    {
      // The current value is valid exactly when a default exists; with no default it is reset to
      // Guid.Empty and marked as not coming only from the default.
      m_bValid = m_bDefaultValid;
      if (!m_bValid)
      {
        oValue = Guid.Empty;
        m_bOnlyWithDefaultValue = false;
        return;
      }
      oValue = oDefaultDoubleValue;
      m_bOnlyWithDefaultValue = true;
    }

    #region Externally-accessible members

    /// <summary>
    /// Get the Guid param value
    /// </summary>
    public override NLSmartString Value
    {
      get
      {
        if (!m_bValid)
        {
          return NLSmartString.Empty;
        }
        // Guid.Empty is shown as empty text, so a valid empty Guid and an invalid value look the
        // same here; GuidValue keeps them apart only through m_bValid.
        if (oValue != Guid.Empty)
        {
          return NLSmartString.FromFixedText(oValue.ToString());
        }
        return NLSmartString.Empty;
      }
    }

    /// <summary>
    /// Synchronizes the value with another GuidParam
    /// </summary>
    /// <param name="param">The guid param to synchronize with</param>
    protected internal override void SyncValueWith(Param param)
    {
      GuidParam dataParam = param as GuidParam;
      if (null == dataParam)
      {
        return;
      }
      // Copies validity and both values but not m_bOnlyWithDefaultValue or the original default; a
      // param of another type is ignored silently.
      m_bValid = dataParam.m_bValid;
      m_bDefaultValid = dataParam.m_bDefaultValid;
      oValue = dataParam.oValue;
      oDefaultDoubleValue = dataParam.oDefaultDoubleValue;
    }

    /// <summary>
    /// Internal method to set the value.\n
    /// This method is to set the value silently.\n
    /// Public client should never access this member.
    /// </summary>
    /// <param name="val">string type of Value</param>
    /// <param name="isParamIncluded">Specifies the condition
    /// under which to include this param</param>
    internal override void SetValue(NLSmartString val, IsParamIncluded isParamIncluded)
    {
      Guid itmVal;

      try
      {
        string value = val.ToString();
        // Blank or whitespace-only text is taken as Guid.Empty instead of a parse failure, so an
        // empty field clears the value.
        if (value.Trim().Length > 0)
        {
          // Any text the Guid constructor rejects falls to the general catch below and becomes
          // FormatInvalidValueException, so callers see one exception type for bad input.
          itmVal = new Guid(val.ToString());
        }
        else
        {
          itmVal = Guid.Empty;
        }
      }
      catch (ArgumentNullException)
      {
        itmVal = Guid.Empty;
      }
      catch
      {
        throw new FormatInvalidValueException();
      }

      SetVal(itmVal, isParamIncluded);
    }

    /// <summary>
    /// Returns the xml guidstring value of the Guid.\n
    /// This function is used during dbf load and write back
    /// </summary>
    internal override string XmlValueString
    {
      get
      {
        string sVal;
        Guid guid = GuidValue;
        // Unlike Value, this always gives the Guid's standard text form, so Guid.Empty is written
        // as all zeros rather than an empty string.
        sVal = guid.ToString();
        return sVal;
      }
    }

    /// <summary>
    /// Gets the guid value associated with this param
    /// </summary>
    public Guid GuidValue
    {
      get
      {
        if (m_bValid)
        {
          return oValue;
        }
        return Guid.Empty;
      }
    }

    /// <summary>
    /// Sets the value by Guid and decides whether the change triggers dynamical triggering
    /// </summary>
    /// <param name="itmVal">The guid value to assign</param>
    /// <param name="isParamIncluded">Specifies the condition
    /// under which to include this param
    /// </param>
    internal void SetVal(Guid itmVal, IsParamIncluded isParamIncluded)
    {
      SetPValArr(itmVal, true, isParamIncluded);
    }

    /// <summary>
    /// Internal method to set the value.\n
    /// This method is to set the value silently.\n
    /// Public client should never access this member.\n
    /// </summary>
    /// <param name="itmVal">The guid value</param>
    /// <param name="versionChanged">True if the version of param array is changed, false otherwise
    /// </param>
    /// <param name="isParamIncluded">Specifies the condition
    /// under which to include this param</param>
    private void SetPValArr(Guid itmVal, bool versionChanged, IsParamIncluded isParamIncluded)
    {
      // Counts as a change only when the caller asks for it and either the param held no valid
      // value before or the Guid differs; setting the same Guid twice reports no change.
      bool bValueChanged = versionChanged && ((!m_bValid) || (itmVal != oValue));
      // m_bValid is not set here; it is left to NotifyValueSet or to SyncValue.
      oValue = itmVal;
      NotifyValueSet(bValueChanged, isParamIncluded);
    }

    /// <summary>
    /// Get the guid default value
    /// </summary>
    public override NLSmartString DefaultValue
    {
      get
      {
        if (!m_bDefaultValid)
        {
          return NLSmartString.Empty;
        }
        if (oDefaultDoubleValue != Guid.Empty)
        {
          return NLSmartString.FromFixedText(oDefaultDoubleValue.ToString());
        }
        return NLSmartString.Empty;
      }
    }

    /// <summary>
    /// Gets the default guid value assigned to this param
    /// </summary>
    public Guid DefaultDoubleValue
    {
      get
      {
        if (m_bDefaultValid)
        {
          return oDefaultDoubleValue;
        }
        return Guid.Empty;
      }
    }

    /// <summary>
    /// Internal method to load the value from settings.\n
    /// Public client should never access this member.
    /// </summary>
    /// <param name="rdWtSettings">The settings from which to
    /// read or write value</param>
    /// <param name="isParamIncluded">Specifies the condition
    /// under which to include this param</param>
    internal override void InvalidateParam(Settings rdWtSettings, IsParamIncluded isParamIncluded)
    {
      base.InvalidateParam(rdWtSettings, isParamIncluded);
      // The base load may change m_bDefaultValid and the default, so the current value is synced
      // again afterwards; without this the old current value would remain.
      SyncValue();
    }

    /// <summary>
    /// Write the settings to file
    /// </summary>
    /// <param name="setting">The settings</param>
    protected internal override void WriteSettings(ISettings setting)
    {
      // Writes the raw field even when m_bValid is false, which is Guid.Empty only if SyncValue
      // cleared it.
      setting.WriteSetting(this.Name, m_settings.Section, oValue);
    }

    #endregion

    #region Internal members for the communication between GuidParamControl

    /// <summary>
    /// Update the current param from the param array
    /// </summary>
    internal override void ReadSettings()
    {
      if (m_settings == null)
      {
        return;
      }
      bool bParamValueFound = false;
      Guid oVal = Guid.Empty;
      ISettings settings;
			ISettings[] listOfSettings;
			listOfSettings = m_settings.Settings;
			// Each layer in m_settings.Settings is read in turn into the same oVal, so a later
			// layer that holds the name overrides an earlier one; when no layer has it, the value
			// stays unchanged.
			int iSectionNo = 0;

			// A null settings list would throw here; only a null m_settings is guarded above.
			while (iSectionNo < listOfSettings.Length)
			{
				settings = listOfSettings[iSectionNo];

				if (settings.ReadSetting(this.Name, m_settings.Section, ref oVal))
				{
					bParamValueFound = true;
				}
				iSectionNo++;
			}

			if (bParamValueFound)
			{
				// versionChanged is false, so bValueChanged is always false here and the load is
				// reported as no change; a null isParamIncluded is passed on to NotifyValueSet.
				SetPValArr(oVal, false, null);
			}
			// After a load the current value becomes the new default, so a later SyncValue or
			// default display shows what the settings held, not the constructor default.
			if (m_bValid && m_bDefaultValid)
			{
				SetDefaultValue(GuidValue);
			}
    }

    #endregion
  }
}
