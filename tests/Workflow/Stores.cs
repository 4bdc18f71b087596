using System;
using System.IO;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Tests.Settings;

namespace Brimeto.TELMELIX.Tests.Workflow
{
    /// <summary>Settings stores for the tests: the project's AllSiteSettings and stand-alone files.</summary>
    internal static class Stores
    {
        public static ISettings AllSite()
        {
            TestProject.EnsureProjectPath();
            return AllSiteSettings.Instance;
        }

        /// <summary>A settings file of its own (empty at first).</summary>
        public static SettingsReader NewLayer()
        {
            return new SettingsReader("layer" + NLSettings.ExtensionWithPeriod, NewFolder());
        }

        public static string NewSection()
        {
            return "Wf" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        private static string NewFolder()
        {
            return Directory.CreateDirectory(TestProject.NewTempFolder("wf")).FullName;
        }
    }
}
