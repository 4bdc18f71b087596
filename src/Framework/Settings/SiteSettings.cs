using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.Settings
{
  /// <summary>
  /// A class that handles the application settings for a specific site
  /// Defines the file path in which to look for settings
  /// </summary>
  public partial class SiteSettings : Settings
  {
    #region Member variables
    /// <summary>Singleton</summary>
    private static readonly SiteSettings instance = new SiteSettings(AllSiteSettings.Instance);

    /// <summary>The SCS site name</summary>
    private string site;
    #endregion

    private SiteSettings(AllSiteSettings parentSettings)
      : base(parentSettings)
    {
    }

    #region Properties
    /// <summary>
    /// Determines whether a setting path exist
    /// </summary>
    public override bool IsValid
    {
      get { return !string.IsNullOrEmpty(site); }
    }

    /// <summary>
    /// Returns the full path of the current site settings file, ie, where all setting data is stored
    /// </summary>
    public override string Filename
    {
      get { return Path.Combine(AllSiteSettings.Instance.FilePath, site + ExtensionWithPeriod); }
    }

    /// <summary>
    /// Returns the site site setting path
    /// </summary>
    public override string FilePath
    {
      get { return Path.Combine(AllSiteSettings.Instance.FilePath, site);}
    }

    /// <summary>
    /// Returns the files path for reports
    /// </summary>
    public string CustomReportsFolder
    {
      get
      {
        return Path.Combine(FilePath, "Custom Reports");
      }
    }

    public string CustomReportsOutputFolder
    {
      get
      {
        return Path.Combine(CustomReportsFolder, "Output");
      }
    }

    public string CustomReportsTemplateFolder
    {
      get
      {
        return Path.Combine(CustomReportsFolder, "Templates");
      }
    }

    #endregion

    #region Methods & Functions
    /// <summary>
    /// Check if the site settings has been specified
    /// </summary>
    public bool IsSiteSpecified()
    {
      return (!string.IsNullOrEmpty(site));
    }

    /// <summary>
    /// Gets the current site name
    /// </summary>
    public string SiteName
    {
      get { return site; }
    }

    /// <summary>
    /// Sets the instrument site name
    /// </summary>
    public bool SetSiteName(string siteName)
    {
      bool bInitialized;
      //reset settings file and reload from new site
      SiteSettings.Instance.Uninitalize();
      lock (m_lock)
      {//lock for multi-thread to ensure get,set of the site name
        site = siteName;
      }
      if (string.IsNullOrEmpty(site))
        bInitialized = false;
      else
        bInitialized = SiteSettings.Instance.Init();

      return (bInitialized);
    }
    #endregion
    public static SiteSettings Instance
    {
      get { return instance; }
    }

    #region Utilities
    /// <summary>
    /// SaveSiteSettings is a utility metho for unit testing code
    /// </summary>
    public static void SaveSiteSettings(string siteName, params Param[] paramArray)
    {
      // Save any site specific setting!
      string sCurrentSite = Instance.SiteName;
      Instance.SetSiteName(siteName);
      for (int iIdx = 0; iIdx < paramArray.Length; ++iIdx)
        paramArray[iIdx].WriteSettings(Instance);

      Instance.SetSiteName(sCurrentSite);
    }
    /// <summary>
    /// This utility method writes the given values to the settings file
    /// </summary>
    public void SaveSectionToCurrentSite(string sSection, IEnumerable<KeyValuePair<string, object>> enumerator)
    {
      foreach (var iter in enumerator)
      {
        if (iter.Value is bool)
          SiteSettings.Instance.WriteSetting(iter.Key, sSection, (bool)iter.Value);
        else if (iter.Value is double)
          SiteSettings.Instance.WriteSetting(iter.Key, sSection, (double)iter.Value);
        else if (iter.Value is int)
          SiteSettings.Instance.WriteSetting(iter.Key, sSection, (int)iter.Value);
        else if (iter.Value is string)
          SiteSettings.Instance.WriteSetting(iter.Key, sSection, (string)iter.Value);
        else if (iter.Value is Guid)
          SiteSettings.Instance.WriteSetting(iter.Key, sSection, (Guid)iter.Value);
      }
    }
    #endregion
  }
}
