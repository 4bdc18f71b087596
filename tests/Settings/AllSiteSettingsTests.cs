/*
 * Exercises the project-wide settings store and the reader for settings files. Values written
 * through ISettings are read back with their types by a separate SettingsReader opened on the same
 * file. Setting ProjectPath creates the folder, an empty file and a registry value, raises the
 * change event, and moves later reads and writes of the same Instance to the new file. A file that
 * is not a settings file reads as nothing and keeps its content. Tests that move ProjectPath
 * restore it in finally, because the path is shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Settings;
using Microsoft.Win32;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Settings
{
    public class AllSiteSettingsTests
    {
        [Fact]
        public void ValuesWrittenToAllSiteSettings_AreInItsFile_AndMissingKeysKeepTheDefault()
        {
            // The project path must be set first so that the store points at this run's temporary
            // project.
            TestProject.EnsureProjectPath();
            ISettings store = AllSiteSettings.Instance;
            // A new section name for each run keeps values from earlier runs out of what the
            // reader returns.
            string section = TestProject.NewName("J1-");
            Guid id = Guid.NewGuid();

            Assert.True(store.WriteSetting("Flag", section, true));
            Assert.True(store.WriteSetting("Count", section, 42));
            // One third checks that a double survives the file unchanged, because Assert.Equal on
            // doubles compares them exactly.
            Assert.True(store.WriteSetting("Height", section, 1.0 / 3.0));
            Assert.True(store.WriteSetting("Name", section, "North pad"));
            Assert.True(store.WriteSetting("Id", section, id));

            // A separate reader on the same file shows that the written values reached the file.
            using (SettingsReader reader = new SettingsReader(AllSiteSettings.Instance.Filename, AllSiteSettings.Instance.FilePath))
            {
                // ToDictionary throws on a repeated key, so each key must appear only once in the
                // section.
                Dictionary<string, object> read = reader.GetSettingsForSection(section).ToDictionary(p => p.Key, p => p.Value);
                Assert.Equal(true, read["Flag"]);
                Assert.Equal(42, read["Count"]);
                Assert.Equal(1.0 / 3.0, read["Height"]);
                Assert.Equal("North pad", read["Name"]);
                Assert.Equal(id, read["Id"]);
            }

            // The sentinel 7 shows that a failed read leaves the ref argument untouched.
            int missing = 7;
            Assert.False(store.ReadSetting("NoSuchKey", section, ref missing));
            Assert.Equal(7, missing);
        }

        [Fact]
        public void SettingProjectPath_CreatesFolderEmptyFileAndRegistryValue_AndRaisesEvent()
        {
            string original = TestProject.EnsureProjectPath();
            string path = TestProject.NewTempFolder("J2");
            int raised = 0;
            Action handler = () => raised++;
            AllSiteSettings.ProjectPathChanged += handler;
            try
            {
                AllSiteSettings.ProjectPath = path;

                Assert.Equal(1, raised);
                Assert.Equal(path, AllSiteSettings.ProjectPath);
                Assert.True(Directory.Exists(path));
                // The settings file is named as the folder path plus the extension, so it sits
                // beside the folder and not inside it. A new project starts it at zero bytes.
                Assert.Equal(0, new FileInfo(path + NLSettings.ExtensionWithPeriod).Length);
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(NLSettings.AppRegistryPath))
                {
                    // The as cast turns values that are not strings into null, so only string
                    // values can match the path.
                    Assert.Contains(path, key.GetValueNames().Select(n => key.GetValue(n) as string));
                }

                // The empty file is an empty store that takes values.
                using (SettingsReader reader = new SettingsReader(AllSiteSettings.Instance.Filename, path))
                {
                    // An empty file reads as an empty section, while a broken file reads as null
                    // further down.
                    Assert.Empty(reader.GetSettingsForSection("Any"));
                    Assert.True(((ISettings)reader).WriteSetting("Key", "Any", 5));
                }
                // A second reader on the same file shows that the first reader's write was stored.
                using (SettingsReader reader = new SettingsReader(AllSiteSettings.Instance.Filename, path))
                {
                    Assert.Equal(5, reader.GetSettingsForSection("Any").Single().Value);
                }
            }
            finally
            {
                // The folder stays: while it was set, another process may have taken it from the registry.
                AllSiteSettings.ProjectPathChanged -= handler;
                AllSiteSettings.ProjectPath = original;
            }
        }

        [Fact]
        public void SwitchingProject_MovesAllSiteReadsAndWritesToTheNewProjectsFile()
        {
            string original = TestProject.EnsureProjectPath();
            ISettings store = AllSiteSettings.Instance;
            string section = TestProject.NewName("J3-");
            try
            {
                Assert.True(store.WriteSetting("Old", section, 1));
                // The same Instance now writes to the new project's file.
                AllSiteSettings.ProjectPath = TestProject.NewTempFolder("J3");
                Assert.True(store.WriteSetting("New", section, 2));

                int old = 0;
                // The key written before the switch is not found, because reads now go to the new
                // file.
                Assert.False(store.ReadSetting("Old", section, ref old));
                using (SettingsReader reader = new SettingsReader(AllSiteSettings.Instance.Filename, AllSiteSettings.Instance.FilePath))
                {
                    Assert.Equal("New", reader.GetSettingsForSection(section).Single().Key);
                }
                // The original project's file still holds only the value written before the
                // switch.
                using (SettingsReader reader = new SettingsReader(original + NLSettings.ExtensionWithPeriod, original))
                {
                    Assert.Equal("Old", reader.GetSettingsForSection(section).Single().Key);
                }
            }
            finally
            {
                AllSiteSettings.ProjectPath = original;
            }
        }

        [Fact]
        public void SettingsReader_OnAFileThatIsNotASettingsFile_ReadsNothingAndLeavesTheFileAlone()
        {
            // NewTempFolder only makes up a name, so the folder is created here.
            string folder = TestProject.NewTempFolder("bad");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "broken.xml");
            File.WriteAllText(file, "this is not xml");

            using (SettingsReader reader = new SettingsReader("broken.xml", folder))
            {
                Assert.Null(reader.GetSettingsForSection("Any"));
                // The write fails, and the assertion after the block shows the file's text is
                // unchanged.
                Assert.False(((ISettings)reader).WriteSetting("Key", "Any", 1));
            }
            Assert.Equal("this is not xml", File.ReadAllText(file));

            // An empty file name gives a reader whose IsValid is false and that reads null.
            using (SettingsReader reader = new SettingsReader("", folder))
            {
                Assert.False(reader.IsValid);
                Assert.Null(reader.GetSettingsForSection("Any"));
            }
            // This folder is used only by this test, so it is deleted here.
            Directory.Delete(folder, true);
        }
    }
}
