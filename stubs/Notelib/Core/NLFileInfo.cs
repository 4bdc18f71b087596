// Stand-in for the outside Brimeto.Notelib library: only the members that src/ calls.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Notelib
{
    /// <summary>
    /// Reads the version stamped into a program file.
    /// </summary>
    public static class NLFileInfo
    {
        /// <summary>Version data of a file.</summary>
        public class NativeFileInfo
        {
            public Version Version { get; internal set; }
        }

        /// <summary>Reads the file version of <paramref name="fileName"/>; false when the file does not exist
        /// or holds no version.</summary>
        public static bool GetFileInfo(string fileName, out NativeFileInfo info)
        {
            info = null;
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return false;

            Version version = null;
            try
            {
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(fileName);
                if (fvi.FileMajorPart != 0 || fvi.FileMinorPart != 0 || fvi.FileBuildPart != 0 || fvi.FilePrivatePart != 0)
                    version = new Version(fvi.FileMajorPart, fvi.FileMinorPart, fvi.FileBuildPart, fvi.FilePrivatePart);
            }
            catch (Exception)
            {
                version = null;
            }
            if (version == null)
            {
                try
                {
                    version = AssemblyName.GetAssemblyName(fileName).Version;
                }
                catch (Exception)
                {
                    version = null;
                }
            }
            if (version == null)
                return false;

            info = new NativeFileInfo { Version = version };
            return true;
        }
    }
}
