namespace Brimeto.TELMELIX.Framework.Workflow
{
  using System;
  using System.Collections.Generic;
  using Brimeto.TELMELIX.Framework.Settings;
  using Brimeto.Notelib;

  /// <summary>
  /// A concrete subclass must supply the value, default, sync, write and reset behaviour.
  /// Constructing it registers the instance with the workflow manager as a side effect.
  /// </summary>
  public abstract class Param : ICloneable
  {
    /// <summary>
    /// Unique parameter name as typed in XML schema file
    /// </summary>
    private readonly string m_name;

    protected readonly ArgSettings m_settings;

    protected bool m_bValid;
    protected bool m_bDefaultValid;
    protected bool m_bOriginalDefaultValid;
    // If TRUE in param represents an extra argument and Default value can NOT be used as a
    // valid value for this param until it has been explicitly defined.
    protected bool m_bOnlyWithDefaultValue;

    private List<Param> m_childParams;
    private List<Param> m_parentParams;

    public Param(string name, ArgSettings settings, params Param[] parentParams)
    {
      m_name = name;
      m_settings = settings;

      m_bValid = false;
      m_bDefaultValid = false;
      m_bOriginalDefaultValid = false;
      m_bOnlyWithDefaultValue = false;
      m_childParams = null;
      m_parentParams = null;

      if (parentParams != null)
      {
        m_parentParams = new List<Param>();
        for (int i = 0; i < parentParams.Length; i++)
        {
          m_parentParams.Add(parentParams[i]);
          // Each link is stored on both sides, so that a parent's change can reach this param
          // through its child list.
          parentParams[i].AddChildParam(this);
        }
      }

      // add this parameter to list of all parameters
      WorkflowManager.Instance.AddParamToGroup(this);
    }

    /// <summary>
    /// Used to restore this object from another instance.
    /// This method is overiden in all classes extended from this one and
    /// must contain calls to 'Param' version of this method for parameters
    /// inherited from it.
    /// </summary>
    public virtual void RestoreFrom(Param param)
    {
      // Copies only the validity flags. Subclasses copy their own values and call this base
      // version.
      m_bValid = param.m_bValid;
      m_bDefaultValid = param.m_bDefaultValid;
      m_bOnlyWithDefaultValue = param.m_bOnlyWithDefaultValue;
    }

    public void Dispose()
    {
      // dispose parent params
      if (m_parentParams != null)
      {
        for (int i = 0; i < m_parentParams.Count; i++)
        {
          // Unlinks this param from each parent so that later invalidations no longer reach it.
          m_parentParams[i].RemoveChildParam(this);
        }
      }

      // eliminate this parameter from list of all parameters
      WorkflowManager.Instance.RemoveParamFromGroup(this);
    }

    public String Name
    {
      get
      {
        return m_name;
      }
    }

    public ArgSettings Settings
    {
      get
      {
        return m_settings;
      }
    }

    public bool AreSettingsEmpty()
    {
      if(m_settings != null)
      {
        // Settings count as empty when there is no settings object, its array is null, or the
        // array has length zero.
        if (m_settings.Settings != null && m_settings.Settings.Length > 0)
        {
        return false;
        }
      }
      return true;
    }

    public abstract NLSmartString Value
    {
      get;
    }

    public abstract NLSmartString DefaultValue
    {
      get;
    }

    /// <summary>
    /// NOTE: This method is not supposed to be called directly!!!
    /// Please call ParamResolver.SettParamValue(...) instead.
    /// Use this method to update validity from originating settings'
    /// group.
    /// </summary>
    internal void UpdateValidity()
    {
      // Values are written back only while the param is valid. Observers are notified every time,
      // even when there are no settings or the param is invalid.
      if (m_settings != null && m_settings.Settings != null && m_bValid)
      {
        ISettings[] settings = m_settings.Settings;
        for (int i = 0; i < settings.Length; i++)
        {
          ISettings setting = settings[i];
          // write the value
          WriteSettings(setting);
        }
      }

      // notify the param observers
      WorkflowManager.Instance.SyncParams(this);
    }

    /// <summary>
    /// NOTE: This method is not supposed to be called directly!!!.
    /// Please call ParamResolver.SetParamValue(...) instead.
    /// Use this method to synchronize this param with another param.
    /// </summary>
    protected internal abstract void SyncValueWith(Param param);

    /// <summary>
    /// NOTE: This method is not supposed to be called directly!!!.
    /// Please call ParamResolver.SetParamValue(...) instead.
    /// Use this method to update value from a source other then settings
    /// groups (e.g. from the checklist file).
    /// </summary>
    /// <param name="setting">Can be null</param>
    protected internal abstract void WriteSettings(ISettings setting);

    /// <summary>
    /// Reads the stored value from the settings of this param; the last store holding it wins
    /// and it becomes the new default.
    /// </summary>
    internal abstract void ReadSettings();

    internal abstract void SetValue(NLSmartString value, IsParamIncluded isParamIncludedDelegate);

    /// <summary>
    /// Unloads the value read from the settings: the param goes back to its original default
    /// (or to no value) and its children are invalidated.
    /// </summary>
    internal void Unload()
    {
      InvalidateParam(null, null);
    }

    internal bool OnlyWithDefaultValue
    {
      get
      {
        return m_bOnlyWithDefaultValue;
      }
    }

    public bool IsValid
    {
      get
      {
        return m_bValid;
      }
    }

    public bool IsDefaultValid
    {
      get
      {
        return m_bDefaultValid;
      }
    }

    /// <summary>
    /// Call this method from the inheriting classes when the param's value
    /// has been set. It marks this param as valid and, if requested,
    /// invalidates its child params.
    /// </summary>
    protected void NotifyValueSet(bool bInvalidateChildParams, IsParamIncluded isParamIncludedDelegate)
    {
      // Setting a value explicitly ends the extra-argument state, so later invalidations can reset
      // this param again.
      m_bValid = true;
      m_bOnlyWithDefaultValue = false;

      if (bInvalidateChildParams == false)
        return;

      // A null settings argument is passed, so the cascade started here carries no settings group.
      InvalidateChildParams(null, isParamIncludedDelegate);
    }

    /// <param name="settings">Can be null</param>
    protected void InvalidateChildParams(Settings settings, IsParamIncluded isParamIncludedDelegate)
    {
      if (m_childParams != null)
      {
        for (int i = 0; i < m_childParams.Count; i++)
        {
          // only invalidate if the child parameter passes 'included' test
          if (isParamIncludedDelegate == null || isParamIncludedDelegate(m_childParams[i]))
          {
            // Recursion follows the child links. Each child applies the same checks and goes on to
            // its own children. The included test is applied again at every level.
            m_childParams[i].InvalidateParam(settings, isParamIncludedDelegate);
          }
        }
      }
    }

    /// <param name="settings">Can be null</param>
    /// <param name="isParamIncludedDelegate"></param>
    internal virtual void InvalidateParam(Settings settings, IsParamIncluded isParamIncludedDelegate)
    {
      // Only a param that holds its own explicit value is reset. One still waiting on an explicit
      // value is skipped, and so is an invalid one. Such a param does not pass the cascade on to
      // its children either.
      if (IsValid == true && OnlyWithDefaultValue == false)
      {
        // continue invalidating child params
        InvalidateChildParams(settings, isParamIncludedDelegate);

        bool bXMLValue = (m_settings != null);
        if (bXMLValue == true)
        {
          // Force back to default value only if the param has an original default value
          if (m_bOriginalDefaultValid)
          {
            // Only params built from settings and holding an original default are reset. Any other
            // param keeps its current value and stays valid.
            ResetToOriginalDefaultValue();
          }
        }
      }
    }
    
    /// <summary>
    /// This method is supposed to only be called from the Param.InvalidateParam
    /// method!!! This method resets the value back to the original default value
    /// loaded from the checklist XML document!!!
    /// </summary>
    protected abstract void ResetToOriginalDefaultValue();

    internal void AddChildParam(Param param)
    {
      // The child list is created lazily, so a param with no dependents keeps it null.
      if (m_childParams == null)
        m_childParams = new List<Param>();

      m_childParams.Add(param);
    }

    internal void RemoveChildParam(Param param)
    {
      if (m_childParams == null)
        return;

      // Removing a param that was never added leaves the list unchanged.
      m_childParams.Remove(param);
    }

    internal abstract string XmlValueString
    {
      get;
    }

    #region ICloneable Members

    public object Clone()
    {
      // MemberwiseClone copies field references, so the clone shares the child and parent lists
      // and the settings object with this instance.
      return this.MemberwiseClone();
    }

    #endregion
  }
}
