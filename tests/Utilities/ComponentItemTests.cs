/*
 * Checks that VersionedComponentItem compares a current and a latest version text into a
 * VersionCompare state, the same one the static CompareVersions returns, and that it shows the N/A
 * string when no version can be had, whether from text that is not a version or from a missing
 * file.
 */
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

        [Theory]
        [InlineData("2.1.0", "2.0.9", VersionCompare.Higher, "2.1.0")]
        [InlineData("2.1", "2.1", VersionCompare.Same, "2.1")]
        [InlineData("1.9", "2.0", VersionCompare.Lower, "1.9")]
        [InlineData("not a version", "2.0", VersionCompare.Unknown, null)]
        public void VersionTexts_AreComparedOrMarkedUnknown(string current, string latest, VersionCompare expected, string shown)
        {
            VersionedComponentItem item = VersionedComponentItem.Create(T("Part"), T("Version"), current, latest);

            Assert.Equal(expected, item.VersionState);
            Assert.Equal(expected, VersionedComponentItem.CompareVersions(current, latest));
            // A null shown text stands for the localized N/A value, which is expected when the
            // current text is not a version.
            Assert.Equal(shown ?? SCS900Strings.Value_N_A.ToString(), item.CurrentVersion.ToString());
        }

        [Fact]
        public void CreateFromMissingFile_HasNoVersion()
        {
            // A new Guid file name in the temp folder names a file that does not exist.
            VersionedComponentItem item = VersionedComponentItem.CreateFromFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dll"), "1.0");

            Assert.Equal(SCS900Strings.Value_N_A.ToString(), item.CurrentVersion.ToString());
            Assert.Equal(VersionCompare.Unknown, item.VersionState);
        }
    }
}
