/*
 * Site and work-order stores are process-wide instances that are switched by name. Each name has
 * its own file, values are reloaded when a name is selected again, and an empty name leaves the
 * store invalid. The constructor records the selected names. Dispose clears the work order,
 * restores the site, and then restores the work order, using an empty name in place of null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.TELMELIX.Framework.Settings;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Settings
{
    public class SiteAndWOSettingsTests : IDisposable
    {
        private readonly string m_project;
        private readonly string m_savedSite;
        private readonly string m_savedWO;

        public SiteAndWOSettingsTests()
        {
            m_project = TestProject.EnsureProjectPath();
            m_savedSite = SiteSettings.Instance.SiteName;
            m_savedWO = WOSettings.Instance.WOName;
        }

        public void Dispose()
        {
            // The work order is cleared before the site is restored and is then selected again by
            // its saved name.
            WOSettings.Instance.SetWOName("");
            SiteSettings.Instance.SetSiteName(m_savedSite);
            WOSettings.Instance.SetWOName(m_savedWO ?? "");
        }

        [Fact]
        public void SiteAndWOValues_AreReloadedFromTheirFiles_AfterSwitchingAwayAndBack()
        {
            string site = TestProject.NewName("Site");
            string otherSite = TestProject.NewName("Site");
            string wo = TestProject.NewName("WO");
            ISettings siteStore = SiteSettings.Instance;
            ISettings woStore = WOSettings.Instance;

            Assert.True(SiteSettings.Instance.SetSiteName(site));
            Assert.True(siteStore.WriteSetting("Offset", "Stakeout", 2.5));
            Assert.True(WOSettings.Instance.SetWOName(wo));
            Assert.True(woStore.WriteSetting("LastPoint", "Points", "P17"));

            // An empty name returns false and leaves the work-order store without a file.
            Assert.False(WOSettings.Instance.SetWOName(""));
            Assert.True(SiteSettings.Instance.SetSiteName(otherSite));
            double offset = -1;
            // The new site has no "Offset" key, so offset keeps its sentinel -1.
            Assert.False(siteStore.ReadSetting("Offset", "Stakeout", ref offset));
            Assert.Equal(-1, offset);

            // Selecting the first site again reloads 2.5 from that site's file.
            Assert.True(SiteSettings.Instance.SetSiteName(site));
            Assert.True(siteStore.ReadSetting("Offset", "Stakeout", ref offset));
            Assert.Equal(2.5, offset);
            Assert.True(WOSettings.Instance.SetWOName(wo));
            string lastPoint = null;
            Assert.True(woStore.ReadSetting("LastPoint", "Points", ref lastPoint));
            Assert.Equal("P17", lastPoint);
            // The site's file is named after the site with ".xml", in the project folder.
            Assert.True(File.Exists(Path.Combine(m_project, site + ".xml")));
            Assert.True(File.Exists(WOSettings.Instance.Filename));
        }

        [Fact]
        public void EmptySiteOrWOName_LeavesTheStoreInvalid_SoNothingIsReadOrWritten()
        {
            Assert.False(SiteSettings.Instance.SetSiteName(""));
            Assert.False(SiteSettings.Instance.IsSiteSpecified());
            Assert.False(((ISettings)SiteSettings.Instance).WriteSetting("Key", "Section", 1));

            Assert.False(WOSettings.Instance.SetWOName(""));
            Assert.False(WOSettings.Instance.IsValid);
            int value = 3;
            Assert.False(((ISettings)WOSettings.Instance).ReadSetting("Key", "Section", ref value));
            Assert.Equal(3, value);
        }

        [Fact]
        public void NextPhotoName_FollowsTheHighestNumberAfterTheLastDash()
        {
            // A new site starts with no photos, so the first name ends in 0.
            SiteSettings.Instance.SetSiteName(TestProject.NewName("Site"));
            WOSettings.Instance.SetWOName("WO1");
            Assert.EndsWith("WO1-Photo-0.jpg", WOSettings.Instance.GetNextAvailableWOPhotoName());

            string media = WOSettings.Instance.MediaPath;
            Directory.CreateDirectory(media);
            // Only .jpg names with a number after the last dash count, whatever comes before the
            // dash. Of these names, 3 and 7 count, while the .png file, the name without a dash
            // and "x" are skipped, so the next number is 7 + 1 = 8.
            foreach (string name in new[] { "WO1-Photo-3.jpg", "older-7.jpeg", "no dash.jpg", "WO1-Photo-x.jpg", "WO1-Photo-9.png" })
                File.WriteAllText(Path.Combine(media, name), "");

            Assert.EndsWith("WO1-Photo-8.jpg", WOSettings.Instance.GetNextAvailableWOPhotoName());
        }

        [Fact]
        public void SaveSectionToCurrentSite_WritesEachValueWithItsType()
        {
            SiteSettings.Instance.SetSiteName(TestProject.NewName("Site"));
            Guid id = Guid.NewGuid();
            // Holds one value of each type the store writes.
            var pairs = new Dictionary<string, object> { { "On", true }, { "Count", 3 }, { "Width", 0.25 }, { "Text", "abc" }, { "Id", id } };

            SiteSettings.Instance.SaveSectionToCurrentSite("Copied", pairs);

            using (SettingsReader reader = new SettingsReader(SiteSettings.Instance.Filename, SiteSettings.Instance.FilePath))
            {
                // Dictionary equality compares the boxed values, so each value must come back as
                // its own type, for example an int and not another number type.
                Assert.Equal(pairs, reader.GetSettingsForSection("Copied").ToDictionary(p => p.Key, p => p.Value));
            }
        }
    }
}
