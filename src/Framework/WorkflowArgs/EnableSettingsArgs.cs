/*
 * Defines four on/off workflow parameters backed by settings. The two system-check message flags
 * read from the site settings, and the calibration-publish and utility-locator flags read from the
 * all-site settings. The static constructor builds each parameter once, and every instance
 * registers those same shared objects.
 */
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	using Brimeto.TELMELIX.Framework.Workflow;
	using Brimeto.TELMELIX.Framework.Settings;

	public class EnableSettingsArgs : BaseWorkflowArgs
	{
		protected static ArgSettings m_settings;
		protected static ArgSettings m_allSiteSettings;

		public static BoolParam DisplayRecheckSystemMessage;
		public static BoolParam DisplayTapHoldSystemCheckMessage;
		public static BoolParam DisplayPublishCoordinateSystemCalibration;
		public static BoolParam EnableUtilityLocatorSetup;

		
		public EnableSettingsArgs()
		{
			AddParam(DisplayRecheckSystemMessage);
			AddParam(DisplayTapHoldSystemCheckMessage);
			AddParam(DisplayPublishCoordinateSystemCalibration);
			AddParam(EnableUtilityLocatorSetup);
		}
		/// <summary>
		/// Both ArgSettings take the same second argument and differ only in the settings instance
		/// they wrap; they must exist before the BoolParams that use them.
		/// </summary>
		static EnableSettingsArgs()
		{
			ISettings[] settings = new ISettings[1];
			settings[0] = SiteSettings.Instance;
			m_settings = new ArgSettings(settings, fa.bxr(string.Empty, 57767));
			settings = new ISettings[1];
			settings[0] = AllSiteSettings.Instance;
			m_allSiteSettings = new ArgSettings(settings, fa.bxr(string.Empty, 57767));
			DisplayRecheckSystemMessage = new BoolParam(fa.bxr(string.Empty, 58612), m_settings, true);
			DisplayTapHoldSystemCheckMessage = new BoolParam(fa.bxr(string.Empty, 62203), m_settings, true);
			DisplayPublishCoordinateSystemCalibration = new BoolParam(fa.bxr(string.Empty, 63105), m_allSiteSettings, true);
			// Only this flag defaults to false; the other three default to true.
			EnableUtilityLocatorSetup = new BoolParam(fa.bxr(string.Empty, 61935), m_allSiteSettings, false);
		}
	}
}
