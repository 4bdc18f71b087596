/*
 * Holds the URL, username and password for a web service as string parameters stored through
 * ArgSettings over AllSiteSettings, in the "VerityWebService" group.
 */
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	public class VerityArgs : BaseWorkflowArgs
	{
		//static param definitions

		private static ArgSettings m_settings = new ArgSettings(new ISettings[] {AllSiteSettings.Instance}, "VerityWebService");
		
		public static StringParam URL = new StringParam("VerityService", m_settings, "");
		public static StringParam Username = new StringParam("VeriftyUsername", m_settings, "");
		public static StringParam Password = new StringParam("VeriftyPassword", m_settings, "");

		/// <summary>
		/// Registers all three static parameters on each instance.
		/// </summary>
		public VerityArgs()
		{
			this.AddParam(URL);
			this.AddParam(Username);
			this.AddParam(Password);
		}
	}
}
