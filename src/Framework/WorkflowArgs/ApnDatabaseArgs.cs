/*
 * Holds the remembered cellular APN choice as workflow parameters: country, provider and plan
 * indices and names, plus APN, dial string, username, password and the typical-provider flag. The
 * parameters are static fields, so every instance registers the same parameter objects. All of
 * them are read and written through one settings object built on AllSiteSettings.Instance.
 */
using System;

using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class ApnDatabaseArgs : BaseWorkflowArgs
    {
        public const string LAST_COUNTRY = "LastCountry";
        public const string LAST_PROVIDER = "LastProvider";
        public const string LAST_PLAN = "LastPlan";
        public const string COUNTRY_NAME = "CountryName";
        public const string PROVIDER_NAME = "ProviderName";
        public const string PLAN_NAME = "PlanName";
        public const string APN = "Apn";
        public const string DIAL_STRING = "DialString";
        public const string USERNAME = "Username";
        public const string PASSWORD = "Password";
        public const string IS_TYPICAL = "IsTypical";


        /// <summary>
        /// Shared by all eleven parameters below; it must be declared before them, because static
        /// field initializers run in textual order and each parameter takes this value when it is
        /// created.
        /// </summary>
        static ArgSettings m_Settings = new ArgSettings(new ISettings[] { AllSiteSettings.Instance }, "");
        public static IntParam LastSelectedCountry = new IntParam("LastSelectedCountry", m_Settings, 0);
        public static IntParam LastSelectedProvider = new IntParam("LastSelectedProvider", m_Settings, 0);
        public static IntParam LastSelectedPlan = new IntParam("LastSelectedPlan", m_Settings, 0);
        public static StringParam LastCountryName = new StringParam("LastCountryName", m_Settings);
        public static StringParam LastProviderName = new StringParam("LastProviderName", m_Settings);
        public static StringParam LastPlanName = new StringParam("LastPlanName", m_Settings);
        public static StringParam LastAPN = new StringParam("LastAPN", m_Settings); //Last APN if LastProvider == other or custom apn   
        public static StringParam LastDialString = new StringParam("LastDialString", m_Settings); //Last Dial String if LastProvider == other or custom apn  
        public static StringParam LastUsername = new StringParam("LastUsername", m_Settings); //Last UserName if LastProvider == other or custom apn
        public static StringParam LastPassword = new StringParam("LastPassword", m_Settings);  //Last Password if LastProvider == other or custom apn
        public static BoolParam LastIsTypical = new BoolParam("LastIsTypical", m_Settings); //Last cellular provider is typical or other    

        /// <summary>
        /// Registers the eleven static parameter objects in declaration order; the string constants
        /// above are not registered here.
        /// </summary>
        public ApnDatabaseArgs()
            : base()
        {
            AddParam(LastSelectedCountry);
            AddParam(LastSelectedProvider);
            AddParam(LastSelectedPlan);
            AddParam(LastCountryName);
            AddParam(LastProviderName);
            AddParam(LastPlanName);
            AddParam(LastAPN);
            AddParam(LastDialString);
            AddParam(LastUsername);
            AddParam(LastPassword);
            AddParam(LastIsTypical);
        }
    }
}
