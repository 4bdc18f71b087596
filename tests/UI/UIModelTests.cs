/*
 * Exercises a set of UI helpers, most through interface stubs built by Fake<T>.Of, whose handler
 * receives each call's member name and arguments. Some stubs keep their property values in a
 * dictionary, so a test can change state directly and then raise an event for the code under test
 * to react to. The camera tests use a real form and host control and pump the message loop until
 * an asynchronous event arrives. The remaining tests check pure helpers: layout arithmetic,
 * display texts, value ranges, language ordering and feature names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Brimeto.Notelib;
using Brimeto.TELMELIX.FeatureSet;
using Brimeto.TELMELIX.UI;
using Xunit;

namespace Brimeto.TELMELIX.Tests.UI
{
    public class UIModelTests
    {
        [Fact]
        public void ControlTable_LaysOutControlsInRowsAndColumns()
        {
            // The cell controls are stubs that return null for every call; only their identity is
            // checked below.
            IGCUIControl a = Fake<IGCUIControl>.Of((n, x) => null), b = Fake<IGCUIControl>.Of((n, x) => null);
            IGCUIControl c = Fake<IGCUIControl>.Of((n, x) => null);
            GCGUIControlTable table = new GCGUIControlTable();
            table.AddColumn(30);
            table.AddColumn(70);
            table.AddRow();
            table.AddCell(a);
            table.AddCell(b);
            table.AddRow();
            // SkipCell leaves column 0 of the second row empty, so c lands in column 1.
            table.SkipCell();
            table.AddCell(c);
            // A third row with no cells still counts, which makes GetRowCount 3.
            table.AddRow();

            Assert.Equal(2, table.GetColumnCount());
            Assert.Equal(3, table.GetRowCount());
            Assert.Equal(70, table.GetColumnWidth(1));
            // GetCell takes the column first and the row second: (1, 0) is the second cell of the
            // first row.
            Assert.Same(b, table.GetCell(1, 0));
            Assert.Null(table.GetCell(0, 1));   // skipped
            Assert.Same(c, table.GetCell(1, 1));
            Assert.Null(table.GetCell(0, 2));   // empty row
            // Column or row indexes out of range give null instead of throwing.
            Assert.Null(table.GetCell(2, 0));   // no such column
            Assert.Null(table.GetCell(0, 3));   // no such row
        }

        [Fact]
        public void OverlappingStatusItems_ShowOnlyTheFirstActiveItem_AndFollowStateChanges()
        {
            // Each fake status item keeps its properties in its own dictionary, so the test can
            // set IsActive directly and then raise ActiveStateChanged.
            Dictionary<string, object>[] values = Enumerable.Range(0, 3).Select(i => new Dictionary<string, object>()).ToArray();
            IGCStatusBarItem[] items = values.Select(v => Fake<IGCStatusBarItem>.Of((n, x) => Property(v, n, x))).ToArray();
            values[1]["IsActive"] = true;
            values[2]["IsActive"] = true;
            OverlappingStatusItemsController controller = new OverlappingStatusItemsController(items);
            // Items 1 and 2 are active, and only the first active item in array order, item 1, is
            // made visible.
            Assert.Equal(new[] { false, true, false }, items.Select(i => i.Visible).ToArray());

            values[0]["IsActive"] = true;
            // The event makes the controller re-evaluate. Item 0 is now the first active item, so
            // it alone is visible.
            Fake<IGCStatusBarItem>.Raise(items[0], "ActiveStateChanged", items[0]);
            Assert.Equal(new[] { true, false, false }, items.Select(i => i.Visible).ToArray());

            foreach (Dictionary<string, object> v in values)
                v["IsActive"] = false;
            Fake<IGCStatusBarItem>.Raise(items[2], "ActiveStateChanged", items[2]);
            // With no item active, none is visible.
            Assert.Equal(new[] { false, false, false }, items.Select(i => i.Visible).ToArray());

            // An empty item array is rejected with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new OverlappingStatusItemsController(new IGCStatusBarItem[0]));
        }

        /// <summary>The properties of a fake keep what is set.</summary>
        private static object Property(Dictionary<string, object> values, string name, object[] args)
        {
            // A setter stores args[0] under the property name without its set_ prefix, and a
            // getter reads it back. An unset property, and any call that is not a property
            // accessor, yields null.
            object value = null;
            if (name.StartsWith("set_"))
                values[name.Substring(4)] = args[0];
            else if (name.StartsWith("get_"))
                values.TryGetValue(name.Substring(4), out value);
            return value;
        }

        [Fact]
        public void EmulatedCamera_PaintsOnItsHost_AndSavesAPictureOrReportsTheFailure()
        {
            // A unique folder under the temp path keeps the files of separate runs apart.
            string dir = Path.Combine(Path.GetTempPath(), "ui-camera-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (Form form = new Form { ClientSize = new Size(320, 260) })
            using (UserControl host = new UserControl { Location = Point.Empty, Size = new Size(300, 240), BackColor = Color.Red })
            using (EmulatedCamera camera = new EmulatedCamera())
            {
                form.Controls.Add(host);
                // The camera is attached to the host's whole bounds before the form is shown.
                Assert.True(camera.AttachToHost(host.Bounds, host));
                form.Show();
                using (Bitmap shot = new Bitmap(host.Width, host.Height))
                {
                    // The host is rendered into a bitmap to check what is painted on it; pixel
                    // (290, 5) lies inside the 300 × 240 host.
                    host.DrawToBitmap(shot, new Rectangle(Point.Empty, host.Size));
                    Assert.Equal(Color.White.ToArgb(), shot.GetPixel(290, 5).ToArgb());   // the camera's image, not the red host
                }
                // The host sits at the origin, so attaching to its bounds makes the stream window
                // fill its client area.
                Assert.Equal(host.ClientRectangle, camera.StreamWindowBounds);

                string file = Path.Combine(dir, "snap.png");
                string taken = null;
                CameraSnapFailedEventArgs failed = null;
                // Results arrive through events after StartTakingPicture has returned, so the
                // handlers are wired first and the test then pumps messages until one of them
                // fires.
                camera.PictureTaken += (s, e) => taken = e.Filename;
                camera.TakingPictureFailed += (s, e) => failed = e;
                Assert.True(camera.ChangeResolution(new CameraResolution(320, 240), false));
                bool completed;
                Assert.True(camera.StartTakingPicture(file, ImageFormat.Png, out completed));
                // completed is false here, which means the picture is saved later and PictureTaken
                // reports the file name.
                Assert.False(completed);
                Pump(() => taken != null);
                Assert.Equal(file, taken);
                using (Image image = Image.FromFile(file))
                    Assert.Equal(new Size(320, 240), image.Size);

                // A path inside a folder that does not exist makes the save fail, and the failure
                // is reported through TakingPictureFailed with WriteError.
                camera.StartTakingPicture(Path.Combine(dir, "missing", "snap.png"), ImageFormat.Png, out completed);
                Pump(() => failed != null);
                Assert.Equal(CameraSnapFailedEventArgs.ErrorCodes.WriteError, failed.ErrorCode);
                camera.DetachFromHost();
                form.Close();
            }
            // The folder is deleted only after the camera has been disposed at the end of the
            // using block.
            Directory.Delete(dir, true);
        }

        private static void Pump(Func<bool> done)
        {
            // Runs the Windows message loop in 10 ms steps until done holds or ten seconds pass.
            // It returns either way, so a timeout shows up in the caller's next assert.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void EmulatedCamera_ReportsOnlyTheVideoPropertiesItSupports()
        {
            using (EmulatedCamera camera = new EmulatedCamera())
            {
                int value;
                bool auto;
                // Saturation reads back as 0 with auto off before anything has been set.
                Assert.True(camera.GetVideoProperty(CameraVideoPropertyId.Saturation, out value, out auto));
                Assert.Equal(0, value);
                Assert.False(auto);
                // The read-back that follows shows value 4 and auto true, matching the first two
                // arguments given here.
                Assert.True(camera.ChangeVideoProperty(CameraVideoPropertyId.Contrast, new CameraVideoProperty(4, true, false)));
                Assert.True(camera.GetVideoProperty(CameraVideoPropertyId.Contrast, out value, out auto));
                Assert.Equal(4, value);
                Assert.True(auto);
                // Hue is not supported, so checking, reading and changing it all return false
                // instead of throwing.
                Assert.False(camera.IsVideoPropertyAvailable(CameraVideoPropertyId.Hue));
                Assert.False(camera.GetVideoProperty(CameraVideoPropertyId.Hue, out value, out auto));
                Assert.False(camera.ChangeVideoProperty(CameraVideoPropertyId.Hue, new CameraVideoProperty(1, false, false)));
            }
        }

        [Theory]
        [InlineData(800, 600, 640, 480, 800, 600)]
        [InlineData(700, 600, 640, 480, 700, 525)]
        public void ComputeStreamWndSize_KeepsTheAspectRatio_InsideTheContainer(int cw, int ch, int sw, int sh, int w, int h)
        {
            // In the first case an 800 × 600 container holds the 640 × 480 stream scaled up to 800
            // × 600. In the second, a 700 × 600 container is bound by its width, so the height is
            // 700 × 480 / 640 = 525.
            Assert.Equal(new Size(w, h), CameraHelper.ComputeStreamWndSize(new Size(cw, ch), new Size(sw, sh)));
        }

        [Fact]
        public void CameraTexts_AndPropertyRanges()
        {
            // Auto wins over the value; 5750 is shown with the Daylight name and 5000 as a bare
            // number.
            Assert.Equal("Auto", CameraHelper.GetCameraWhiteBalanceToDisplayText(5750, true).ToString());
            Assert.Equal("Daylight (5750)", CameraHelper.GetCameraWhiteBalanceToDisplayText(5750, false).ToString());
            Assert.Equal("5000", CameraHelper.GetCameraWhiteBalanceToDisplayText(5000, false).ToString());
            Assert.Equal("640 x 480", new CameraHelper.ResolutionFormatter(false, new CameraResolution(640, 480)).ToString());

            CameraVideoPropertyRange range = new CameraVideoPropertyRange(-6, 6, 2, 2, true);
            // From -6 to 6 in steps of 2 gives seven values. 3 falls off the step grid and 8 lies
            // past the maximum, so neither is in range. 0 is halfway through the span, which gives
            // 50 percent.
            Assert.Equal(new[] { -6, -4, -2, 0, 2, 4, 6 }, range.Values.ToArray());
            Assert.True(range.IsValueInRange(-4));
            Assert.False(range.IsValueInRange(3));
            Assert.False(range.IsValueInRange(8));
            Assert.Equal(50, range.GetValueAsPercentage(0));
            // A range whose minimum equals its maximum has no span, and its only value reports 0
            // percent.
            Assert.Equal(0, new CameraVideoPropertyRange(1, 1, 1, 1, false).GetValueAsPercentage(1));
            // Here the values step by 2 from the minimum 1, giving 1, 3, 5 and 7, so 4 is off the
            // grid.
            CameraVideoPropertyRange odd = new CameraVideoPropertyRange(1, 7, 2, 3, false);
            Assert.All(odd.Values, v => Assert.True(odd.IsValueInRange(v)));
            Assert.False(odd.IsValueInRange(4));
        }

        [Fact]
        public void Languages_AreListedCreatedAndSortedByDisplayName()
        {
            Assert.Contains(SCS900Language.SupportedLanguagesForROW, l => l.ID == "de-DE" && l.DisplayName == "Deutsch");
            Assert.Equal(2, SCS900Language.SupportedLanguagesForBNA.Length);

            CultureInfo german = CultureInfo.GetCultureInfo("de-DE");
            SCS900Language de = SCS900Language.CreateFromSupportedLanguage(german, "Deutsch");
            Assert.Equal("de-DE", de.CultureName);
            // A supported language takes its text encoding from the culture's ANSI code page.
            Assert.Equal(german.TextInfo.ANSICodePage, de.TextEncoding.CodePage);
            Assert.False(de.Custom);
            SCS900Language en = SCS900Language.CreateFromSupportedLanguage(CultureInfo.GetCultureInfo("en-US"), "English");
            SCS900Language custom = SCS900Language.CreateFromCustomLanguage("x-custom", Encoding.UTF8, german, "Alemannisch", "Alemannic", 65001, german.CompareInfo);
            Assert.True(custom.Custom);
            // The custom language's smart string is the first of the two names it was given.
            Assert.Equal("Alemannisch", custom.ToSmartString().ToString());

            SCS900Language[] sorted = new[] { en, de, custom };
            // Array.Sort uses the languages' own comparison, which orders them by display name:
            // Alemannisch, Deutsch, English.
            Array.Sort(sorted);
            Assert.Equal(new[] { "Alemannisch", "Deutsch", "English" }, sorted.Select(l => l.ToString()).ToArray());
            // Comparing a language with anything that is not a language throws ArgumentException.
            Assert.Throws<ArgumentException>(() => de.CompareTo("Deutsch"));
        }

        [Fact]
        public void FeatureIDToName_NamesAFeature()
        {
            Assert.Equal(Resources.SCS900Strings.Title_StakeoutPoint, FeatureIDToName.FeatureName(FEATURE_TYPE.STAKEOUT_POINT));
            Assert.Equal(Resources.SCS900Strings.Report_MeasurePoint, FeatureIDToName.FeatureName(FEATURE_TYPE.MEA_POINT));
            // A feature type without a name maps to NLSmartString.Empty.
            Assert.Equal(NLSmartString.Empty, FeatureIDToName.FeatureName(FEATURE_TYPE.NAVIGATE_LINE));
        }

        [Fact]
        public void DesignerUtil_TellsRunTimeFromDesignTime()
        {
            // Under the test runner, both helper classes report run time, not design time.
            Assert.False(BluetoothDeviceListUtil.DesignerUtil.IsDesignTime());
            Assert.True(BluetoothDeviceListUtil.DesignerUtil.IsRunTime());
            Assert.False(CustomTargetDataSetUtil.DesignerUtil.IsDesignTime());
            Assert.True(CustomTargetDataSetUtil.DesignerUtil.IsRunTime());
        }
    }
}
