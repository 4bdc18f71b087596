using System;
using System.IO;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Tests.Settings
{
    /// <summary>
    /// One project folder for the whole test run. The path kept in the (file-backed) registry is
    /// shared by every process, so each process sets a temporary project of its own on first use,
    /// and every test that needs a project uses that one.
    /// </summary>
    internal static class TestProject
    {
        private static readonly object s_lock = new object();
        private static bool s_isSet;

        public static string EnsureProjectPath()
        {
            lock (s_lock)
            {
                if (!s_isSet)
                {
                    AllSiteSettings.ProjectPath = NewTempFolder("project");
                    s_isSet = true;
                }
                return AllSiteSettings.ProjectPath;
            }
        }

        /// <summary>A name for a folder that does not exist yet, under the temporary folder.</summary>
        public static string NewTempFolder(string prefix)
        {
            return Path.Combine(Path.GetTempPath(), "telmelix-tests", prefix + "-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>A site name nobody else uses.</summary>
        public static string NewName(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
