/*
 * SaveSiteSettings writes a parameter's value into another site's file, while the current site
 * stays selected and its own file never gets the value. The finally block restores the site that
 * was selected before the test.
 */
using System.Linq;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Settings
{
    public class SaveSiteSettingsTests
    {
        [Fact]
        public void SaveSiteSettings_WritesParamsIntoAnotherSite_AndComesBackToTheCurrentSite()
        {
            string project = TestProject.EnsureProjectPath();
            string saved = SiteSettings.Instance.SiteName;
            string current = TestProject.NewName("Site");
            string other = TestProject.NewName("Site");
            try
            {
                SiteSettings.Instance.SetSiteName(current);
                // The parameter is bound to section "Road" of the site store and holds 4.
                IntParam lanes = new IntParam("Lanes", new ArgSettings(new ISettings[] { SiteSettings.Instance }, "Road"), 4);

                // This call is where the test checks that the selected site stays the same.
                SiteSettings.SaveSiteSettings(other, lanes);

                Assert.Equal(current, SiteSettings.Instance.SiteName);
                int value = 0;
                Assert.False(((ISettings)SiteSettings.Instance).ReadSetting("Lanes", "Road", ref value));
                // The other site's file is its name plus the extension, in the project folder.
                using (SettingsReader reader = new SettingsReader(other + NLSettings.ExtensionWithPeriod, project))
                {
                    Assert.Equal(4, reader.GetSettingsForSection("Road").Single(p => p.Key == "Lanes").Value);
                }
            }
            finally
            {
                SiteSettings.Instance.SetSiteName(saved);
            }
        }
    }
}
