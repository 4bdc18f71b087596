/*
 * Holds the workflow parameters for connecting to a cloud sync service: organisation, credentials,
 * device name, sync file space, workgroup and an error-file path, all except ClosedSite backed by
 * the all-site settings. It also builds derived values from them. BaseUrl fills the organisation
 * into a URL template. Workgroup text is normalised before it is stored. Device and user names are
 * composed from the controller serial number and platform. The static constructor must create
 * every parameter and key before any instance registers them, which C# guarantees by running it
 * before the first instance constructor or static member access.
 */
namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	using System;
	using Brimeto.TELMELIX.Framework.Workflow;
	using Brimeto.TELMELIX.Framework.Application;
	using Brimeto.TELMELIX.Framework.Settings;
	using Brimeto.Notelib;
	using System.Globalization;

	using System.Collections.Generic;
	using System.IO;

	public class TccArgs : BaseWorkflowArgs
	{
		private static ArgSettings m_settings;
		public static StringParam ErrFile;
		public static StringParam Org;
		public static StringParam Password;
		public static StringParam DeviceFriendlyName;
		public static StringParam SyncFileSpace;
		public static BoolParam ClosedSite;

		public static string BaseUrl
		{
			get
			{
				string baseUrl = m_baseUrl;
				// Every occurrence of the placeholder is replaced with the organisation
				// lower-cased in the invariant culture and trimmed; with no placeholder the
				// template is returned unchanged.
				if (baseUrl.Contains(fa.bxr(string.Empty, 58568)) == true)
				{
					baseUrl = baseUrl.Replace(fa.bxr(string.Empty, 58568), Org.StringValue.ToLower(CultureInfo.InvariantCulture).Trim());
				}
				return baseUrl;
			}
		}

		private static readonly string m_baseUrl;
		private static StringParam m_workgroup;
		public static StringParam BrimetoAssistantUserName;
		public static StringParam BrimetoAssistantPassword;
		public static string DELETED_FILES;
		public static string DELETED_DIRS;
		public static string ARCHIVE_DIR;

		/// <summary>
		/// Both overloads store the same normalised value and differ only in which writer applies
		/// it; m_workgroup is private, so these are the only way to set it from outside.
		/// </summary>
		public static void SetWorkgroup(BaseWorkflowArgs args, string newWorkgroup)
		{
			args.SetParamText(m_workgroup, NormalizeWorkgroup(newWorkgroup));
		}

		public static void SetWorkgroup(WorkflowArgsQuickModifier args, string newWorkgroup)
		{
			args.SetValue(m_workgroup, NormalizeWorkgroup(newWorkgroup));
		}

		public static string Workgroup
		{
			get
			{
				return m_workgroup.StringValue;
			}
		}

		public static string SyncRecordFileName
		{
			get
			{
				return fa.bxr(string.Empty, 63384);
			}
		}

		public static bool HasWorkgroup
		{
			get
			{
				// An empty string, including one left after normalising whitespace or a lone
				// slash, counts as no workgroup.
				return m_workgroup.StringValue.Length > 0;
			}
		}

		private static NLFixedTextSmartString NormalizeWorkgroup(string workgroup)
		{
			workgroup = workgroup.Trim();
			// Only one leading separator is stripped: "  /Team A " becomes "Team A", while "//x"
			// becomes "/x".
			if (workgroup.Length > 0 && (workgroup[0] == '/' || workgroup[0] == '\\'))
			{
				workgroup = workgroup.Substring(1);
			}
			return NLSmartString.FromFixedText(workgroup);
		}

		public static string GetDeviceId(IApplication application)
		{
			// In emulation the serial number is not checked for empty, and without the option
			// installed a fixed ID is returned regardless of the serial.
			if (application.Emulated)
			{
				bool isManaged = application.IsOptionInstalled(fa.bxr(string.Empty, 62368));
				if (!isManaged)
				{
					return fa.bxr(string.Empty, 60537);
				}
				return fa.bxr(string.Empty, 60453) + application.ControllerSerialNumber;
			}
			string managedDeviceID = application.ControllerSerialNumber;
			// On real hardware a missing serial is an error, because every ID built below ends
			// with it.
			if (string.IsNullOrEmpty(managedDeviceID))
				throw new ArgumentNullException(fa.bxr(string.Empty, 58164));
			var platformInternalType = application.PlatformInternalName;
			// A null platform name skips both special cases and falls through to the default
			// prefix.
			if (platformInternalType != null)
			{
				if (platformInternalType == fa.bxr(string.Empty, 63230))
				{
					// This platform embeds its own name in the ID, joined to the serial by a
					// separator.
					return application.PlatformInternalName + fa.bxr(string.Empty, 58031) + managedDeviceID;
				}
				if (platformInternalType == fa.bxr(string.Empty, 62938))
				{
					return fa.bxr(string.Empty, 61421) + managedDeviceID;
				}
			}
			return fa.bxr(string.Empty, 63706) + managedDeviceID;
		}

		/// <summary>
		/// Gets a TCC username.
		/// </summary>
		/// <returns>The device id.</returns>
		public static string GetTCCUserName(IApplication application)
		{
			return GetDeviceId(application);
		}

		/// <summary>
		/// Gets a TAM username.
		/// </summary>
		/// <returns>The device id followed by a fixed suffix.</returns>
		public static string GetTAMUserName(IApplication application)
		{
			// Same ID as the service user name plus a fixed suffix, so the two names always
			// differ.
			return GetDeviceId(application) + fa.bxr(string.Empty, 61598);
		}

		/// <summary>
		/// Registers the shared static parameters, including the private workgroup, plus three data
		/// slots keyed by static strings, each with a null third argument.
		/// </summary>
		public TccArgs()
		{
			AddParam(ErrFile);
			AddParam(Org);
			AddParam(Password);
			AddParam(DeviceFriendlyName);
			AddParam(SyncFileSpace);
			AddParam(m_workgroup);
			AddParam(BrimetoAssistantUserName);
			AddParam(BrimetoAssistantPassword);
			AddParam(ClosedSite);
			AddDataType(DELETED_FILES, typeof(List<FileInfo>), null);
			AddDataType(DELETED_DIRS, typeof(List<DirectoryInfo>), null);
			AddDataType(ARCHIVE_DIR, typeof(DirectoryInfo), null);
		}

		static TccArgs()
		{
			ISettings[] settings = new ISettings[1];
			settings[0] = AllSiteSettings.Instance;
			m_settings = new ArgSettings(settings, fa.bxr(string.Empty, 57353));
			ErrFile = new StringParam(fa.bxr(string.Empty, 59275), m_settings, Path.GetTempPath() + fa.bxr(string.Empty, 60763));
			Org = new StringParam(fa.bxr(string.Empty, 61449), m_settings, string.Empty);
			Password = new StringParam(fa.bxr(string.Empty, 59209), m_settings, string.Empty);
			DeviceFriendlyName = new StringParam(fa.bxr(string.Empty, 63484), m_settings, string.Empty);
			m_baseUrl = fa.bxr(string.Empty, 59074);
			SyncFileSpace = new StringParam(fa.bxr(string.Empty, 59571), m_settings, fa.bxr(string.Empty, 60259));
			m_workgroup = new StringParam(fa.bxr(string.Empty, 63177), m_settings, string.Empty);
			// Unlike the other parameters, this flag is given null instead of m_settings.
			ClosedSite = new BoolParam(fa.bxr(string.Empty, 61718), null, false);
			BrimetoAssistantUserName = new StringParam(fa.bxr(string.Empty, 62510), m_settings, string.Empty);
			BrimetoAssistantPassword = new StringParam(fa.bxr(string.Empty, 62397), m_settings, string.Empty);
			DELETED_FILES = fa.bxr(string.Empty, 58879);
			DELETED_DIRS = fa.bxr(string.Empty, 59704);
			ARCHIVE_DIR = fa.bxr(string.Empty, 59815);
		}
	}
}
