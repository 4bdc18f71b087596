using System;
using System.IO;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Tests.Settings
{
    /// <summary>
    /// One project folder for the whole test run. AllSiteSettings loads its file once per process,
    /// so every test that needs a project uses the path that is already set, or sets a temporary one.
    /// </summary>
    internal static class TestProject
    {
        private static readonly object s_lock = new object();

        public static string EnsureProjectPath()
        {
            lock (s_lock)
            {
                string path = AllSiteSettings.ProjectPath;
                if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
                {
                    path = NewTempFolder("project");
                    AllSiteSettings.ProjectPath = path;
                }
                return path;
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
