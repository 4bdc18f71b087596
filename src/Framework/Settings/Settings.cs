/*
 * Provides an abstract NLSettings subclass that initializes the underlying store lazily before any
 * read or write and releases it from the finalizer. The protected read and write overrides each
 * call Init first and return false or null when it fails, while the explicit ISettings members
 * forward straight to the matching base overloads. Instances form a chain: the constructor records
 * the parent and registers itself as that parent's single child, and IsDescendantSetting walks
 * down that chain.
 */
using System;
using System.Collections.Generic;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Settings
{
  /// <summary>
  /// Settings management base class.  Derives Notelib's NLSettings and makes sure
  /// the underlying settings are initialized before anything is read or written.
  /// Settings can be chained: each instance knows its parent and its child settings.
  /// </summary>
  public abstract class Settings   :   NLSettings, ISettings
  {
    /// <summary>
    /// Static, so one lock is shared by every Settings instance and serializes initialization and
    /// destruction across all of them.
    /// </summary>
    protected   static  object       m_lock  =   new object ();

    private     Settings             m_parentSettings;
    private     Settings             m_childSettings;
    /// <summary>
    /// Set only by Init after a successful base.Initialize and cleared by Uninitalize after
    /// Destroy.
    /// </summary>
    protected   bool                 m_isInitialized;

    protected Settings ParentSettings
    {
      get { return m_parentSettings; }
    }

    protected Settings ChildSettings
    {
      get { return m_childSettings; }
    }

    public Settings ( Settings parentSettings )
    {
      m_isInitialized = false;
      m_parentSettings = null;
      m_childSettings = null;

      if ( parentSettings != null )
      {
        m_parentSettings = parentSettings;
        // A parent keeps just one child, so registering a second child replaces the first in the
        // chain.
        parentSettings.SetChildSettings ( this );
      }
    }

    /// <summary>
    /// Runs on the finalizer thread; Uninitalize returns at once if the instance was never
    /// initialized.
    /// </summary>
    ~Settings ()
    {
      Uninitalize ();
    }

    internal void SetChildSettings ( Settings childSettings )
    {
      m_childSettings = childSettings;
    }

    /// <summary>
    /// Follows the child links recursively: for A to B to C, A.IsDescendantSetting(C) compares B,
    /// then asks B, which matches C and returns true; reaching a null child returns false.
    /// </summary>
    public bool IsDescendantSetting ( ISettings settings )
    {
      if ( settings == m_childSettings )
        return true;

      if ( m_childSettings == null )
        return false;

      return m_childSettings.IsDescendantSetting ( settings );
    }

    #region These functions are here to make sure all the Settings based classes call init 

    bool ISettings.WriteSetting (string key, string section, bool value)      { return base.WriteSetting ( key, section, value );}
    bool ISettings.WriteSetting (string key, string section, int value)       { return base.WriteSetting ( key, section, value ); }
    bool ISettings.WriteSetting (string key, string section, double value)    { return base.WriteSetting ( key, section, value ); }
    bool ISettings.WriteSetting (string key, string section, string value)     { return base.WriteSetting ( key, section, value ); }
    bool ISettings.WriteSetting (string key, string section, Guid value)      { return base.WriteSetting ( key, section, value ); }

    bool ISettings.ReadSetting (string key, string section, ref bool value)     { return base.ReadSetting ( key, section, ref value ); }
    bool ISettings.ReadSetting (string key, string section, ref int value)      { return base.ReadSetting ( key, section, ref value ); }
    bool ISettings.ReadSetting (string key, string section, ref double value)   { return base.ReadSetting ( key, section, ref value ); }
    bool ISettings.ReadSetting (string key, string section, ref string value)    { return base.ReadSetting ( key, section, ref value ); }
    bool ISettings.ReadSetting (string key, string section, ref Guid value)     { return base.ReadSetting ( key, section, ref value ); }

    #endregion

    protected bool Init ()
    {
      // IsValid is checked on every call, even after initialization, so an instance that stops
      // being valid reports failure.
      if ( !IsValid )
        return false;

      // After a successful Initialize, later calls skip the lock; a false result leaves the flag
      // cleared so the next call tries again.
      if ( !m_isInitialized )
        lock ( m_lock )
        {
          m_isInitialized = base.Initialize ();
        }

      return m_isInitialized;
    }

    protected void Uninitalize ()
    {
      if ( !m_isInitialized )
        return;

      lock ( m_lock )
      {
        base.Destroy ();
        m_isInitialized = false;
      }
    }

    protected override bool WriteSetting ( string key, string section, object value, Type valueType )
    {
      if ( !Init () )
        return false;

      return base.WriteSetting ( key, section, value, valueType );
    }

    protected override bool ReadSetting ( string key, string section, ref string value, Type valueType )
    {
      if ( !Init () )
        return false;

      return base.ReadSetting ( key, section, ref value, valueType );
    }

    protected override IEnumerable<KeyValuePair<string, object>> ReadSettings ( string section )
    {
      // Returns null rather than an empty sequence when initialization fails, so callers must
      // check for null.
      if ( !Init () )
        return null;

      return base.ReadSettings ( section );
    }
  }
}
