using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Support;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.TELMELIX.Framework.Workflow;

using FA = Brimeto.TELMELIX.Resources.Strings.FieldAssist;
using Brimeto.TELMELIX.Framework.Configuration;
using Brimeto.TELMELIX.Resources.Strings;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
  /// <summary>
  /// Provides a set of Params and behaviors tied to a set of system settings values
  /// </summary>
  public class SystemSettingsArgs: BaseWorkflowArgs
  {
    /// <summary>
    /// Indicates the currently selected language in the language picker in the options page
    /// </summary>
    public const string ACTIVE_DISPLAY_LANGUAGE_PARAM = "ActiveDisplayLanguage";

    /// <summary>
    /// Indicates the collection of system setting settings params
    /// </summary>
    public const string SYSTEM_SETTINGS_GROUP = "SystemSettings";
    /// <summary>
    /// Indicates whether a warning will be displayed when trying to view external logs
    /// </summary>
    public const string DISPLAY_VERSION_WARNING = "DisplayVersionWarning";
    /// <summary>
    /// Indicates the component item for the custom source path
    /// </summary>
    public const string COMPONENT_ITEM = "ComponentItem";
    /// <summary>
    /// Indicates the URL where users can upgrade their License
    /// </summary>
    public const string LICENSE_UPGRADE_URL = "LicenseUpgradeURL";

    /// <summary>
    /// Indicates the version of the TELMELIX software
    /// </summary>
    public const string TELMELIX_VERSION = "SCS900Version";

    /// <summary>
    /// Indicates the date the OS Date Warning Popup was tagged not to show
    /// </summary>
    public const string DATE_OS_WARNING = "DateOfOSWarning";

    static Brimeto.TELMELIX.Framework.Workflow.ArgSettings mLocaleArgSettings = new ArgSettings(new ISettings[]{AllSiteSettings.Instance}, Loc.Str(FA.MISCELLANEOUSSYSTEMSETTINGSSECTION_STR));

    #region Public Fields
    /// <summary>
    /// Indicates whether a warning will be displayed when trying to view external logs. See DISPLAY_VERSION_WARNING.
    /// </summary>
    public static BoolParam DisplayVersionWarning = new BoolParam(DISPLAY_VERSION_WARNING, mLocaleArgSettings, true);

    /// <summary>
    /// Indicates the currently selected language in the language picker in the options page
    /// </summary>
    public static StringParam ActiveDisplayLanguage = new StringParam(ACTIVE_DISPLAY_LANGUAGE_PARAM, mLocaleArgSettings, "");

    /// <summary>
    /// Indicates the URL where users can upgrade their License. See LICENSE_UPGRADE_URL.
    /// </summary>
    public static StringParam LicenseUpgradeURL = new StringParam(LICENSE_UPGRADE_URL, null, Brimeto.TELMELIX.Framework.Configuration.AppConfig.LicenseServerURL);

    /// <summary>
    /// Indicates the version of the TELMELIX software
    /// </summary>
    public static StringParam SCS900Version = new StringParam(TELMELIX_VERSION, mLocaleArgSettings, "");

    /// <summary>
    /// The date and time that the user chose not to show the Operating System warning (if any)
    /// </summary>
    public static StringParam ShowOSWarningDateTime = new StringParam(DATE_OS_WARNING, mLocaleArgSettings, "");

    #endregion Public Fields

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the system settings args.
		/// </summary>
		public SystemSettingsArgs()
		{
      this.AddParam(ActiveDisplayLanguage);
			this.AddParam(DisplayVersionWarning);

			this.AddDataType(COMPONENT_ITEM, typeof(VersionedComponentItem));

      this.AddParam(LicenseUpgradeURL);
      this.AddParam(SCS900Version);
      this.AddParam(ShowOSWarningDateTime);

			// Open WO
			AddParam(OpenWOWorkflowArgs.SendDiagnosticsData);
		}
		#endregion Constructors    
    
  }
}
