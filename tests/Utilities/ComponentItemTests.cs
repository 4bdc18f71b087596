using System;
using System.IO;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Utilities;
using Brimeto.TELMELIX.Resources;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Utilities
{
    public class ComponentItemTests
    {
        private static NLSmartString T(string text)
        {
            return NLSmartString.FromFixedText(text);
        }

        [Fact]
        public void Tree_HoldsVersionedAndInfoRows()
        {
            VersionedComponentItem receiver = VersionedComponentItem.Create(T("Receiver"), T("Firmware"), new Version(4, 5), new Version(5, 10), true);
            ComponentItem radio = receiver.AddSubcomponent(T("Radio"), T("Not found"), true);
            receiver.AddSubcomponent(T("Antenna"), T("Zephyr"));

            Assert.True(receiver.HasSubComponents);
            Assert.Equal(2, receiver.SubComponents.Count);
            Assert.False(radio.HasSubComponents);
            Assert.True(((InfoComponentItem)radio).InErrorState);
            Assert.False(((InfoComponentItem)receiver.SubComponents[1]).InErrorState);
            Assert.Equal("Zephyr", receiver.SubComponents[1].GetDescription().ToString());

            Assert.Equal(VersionCompare.Lower, receiver.VersionState);
            Assert.Equal("4.05", receiver.GetDescription().ToString());
            Assert.Equal("5.10", receiver.LatestSupportedVersion.ToString());
        }

        [Theory]
        [InlineData("2.1.0", "2.0.9", VersionCompare.Higher, "2.1.0")]
        [InlineData("2.1", "2.1", VersionCompare.Same, "2.1")]
        [InlineData("1.9", "2.0", VersionCompare.Lower, "1.9")]
        [InlineData("not a version", "2.0", VersionCompare.Unknown, null)]
        [InlineData("2.0", "", VersionCompare.Unknown, "2.0")]
        public void VersionTexts_AreComparedOrMarkedUnknown(string current, string latest, VersionCompare expected, string shown)
        {
            VersionedComponentItem item = VersionedComponentItem.Create(T("Part"), T("Version"), current, latest);

            Assert.Equal(expected, item.VersionState);
            Assert.Equal(expected, VersionedComponentItem.CompareVersions(current, latest));
            Assert.Equal(shown ?? SCS900Strings.Value_N_A.ToString(), item.CurrentVersion.ToString());
        }

        [Fact]
        public void CreateFromFile_ReadsTheFileVersion()
        {
            string path = typeof(FactAttribute).Assembly.Location;
            System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(path);
            Version fileVersion = new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);

            VersionedComponentItem item = VersionedComponentItem.CreateFromFile(path, "1.0");

            Assert.Equal(Path.GetFileName(path), item.Name.ToString());
            Assert.Equal(SCS900Strings.Value_FilesVersion.ToString(), item.VersionName.ToString());
            Assert.Equal(fileVersion.ToString(), item.CurrentVersion.ToString());
            Assert.Equal(VersionCompare.Higher, item.VersionState);
        }

        [Fact]
        public void CreateFromMissingFile_HasNoVersion()
        {
            VersionedComponentItem item = VersionedComponentItem.CreateFromFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dll"), "1.0");

            Assert.Equal(SCS900Strings.Value_N_A.ToString(), item.CurrentVersion.ToString());
            Assert.Equal(VersionCompare.Unknown, item.VersionState);
        }
    }
}
