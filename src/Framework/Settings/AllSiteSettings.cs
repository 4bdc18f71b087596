using System.Data;
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace Brimeto.TELMELIX.Framework.Settings
{
  /// <summary>
  /// Class that manages settings common to all sites.
  /// </summary>
  public partial class AllSiteSettings : Settings
  {
    /// <summary>Singleton</summary>
    private static readonly AllSiteSettings instance = new AllSiteSettings(null);

    // The current project path is saved in the registry.
    // For backwards compatibility, this value should not be changed.  
    // Settings init code is run from a static constructor to assure accessibility by other classes' static constructors.
    private static string projectPath = null;

    /// <summary>Name of the registry value that holds the project path.</summary>
    private const string regProjectPath = "regProjectPath";

    private AllSiteSettings(Settings parentSettings)
      : base(parentSettings)
    {
    }

    /// <summary>
    /// The folder where testing results are saved
    /// </summary>
    public static string TextReportsPath
    {
      get { return Path.Combine(AllSiteSettings.ProjectPath, "TELMELIX Testing Reports"); }
    }

    /// <summary>
    /// The folder where the snapshots are stored
    /// </summary>
    public static string SnapshotsPath
    {
      get { return Path.Combine(AllSiteSettings.ProjectPath, "TELMELIX Snapshot Log"); }
    }

    /// <summary>Raised when the project path changes</summary>
    public static event Action ProjectPathChanged;

    /// <summary>Gets and sets the full pathname of the project with which all settings are associated</summary>
    /// <remarks>Accepts backslashes (\) in path defined using the "escape' symbol (@)</remarks>
    public static string ProjectPath
    {
      get
      {
        // By using projectPath it saves work to not look at the files system.
        // Get the path in the registry and check if it indicates a existing project.
        if (projectPath == null || (projectPath.Length <= 0))
        {
          string sPath = null;

          using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(AppRegistryPath))
          {
            if (regKey != null)
            {
              object objValue = regKey.GetValue(regProjectPath);
              if (objValue != null)
                sPath = objValue.ToString();
            }
          }

          if ((sPath != null) && (Directory.Exists(sPath)))
          {
            if (File.Exists(sPath + ExtensionWithPeriod))
            {
              projectPath = sPath;
            }
          }
        }
        return projectPath;
      }

      set
      {
        string sPath = value;
        if (sPath != null && sPath.Length > 0)
        {
          // Save the new path in the registry.
          using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(Settings.AppRegistryPath))
          {
            regKey.SetValue(regProjectPath, sPath);
          }

          // Verify that the folder exists.
          if (!Directory.Exists(sPath))
            Directory.CreateDirectory(sPath);

          // If the settings file does NOT exist, create it.
          bool bExists = File.Exists(sPath + ExtensionWithPeriod);
          if (!bExists)
            File.Create(sPath + ExtensionWithPeriod).Dispose();

          Instance.Uninitalize();
          projectPath = sPath;
          if (ProjectPathChanged == null)
          {//required check for unit testing only
            return;
          }
          ProjectPathChanged();
        }
      }
    }

    /// <summary>
    /// Determines whether a setting path exist
    /// </summary>
    public override bool IsValid
    {
      get { return ((ProjectPath != null) && (ProjectPath.Length > 0)); }
    }

    /// <summary>
    /// Returns the full path of this settings file
    /// </summary>
    public override string Filename 
    {
      get { return (ProjectPath + ExtensionWithPeriod); }
    }

    /// <summary>Gets the complete path to the settings file</summary>
    public override string FilePath
    {
      get { return ProjectPath; }
    }
    
    /// <summary>
    /// Singleton gets a static instance of the AllSiteSettings class
    /// </summary>
    public static AllSiteSettings Instance
    {
      get { return instance; }
    }

  }
}
