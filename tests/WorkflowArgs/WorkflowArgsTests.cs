/*
 * Tests the workflow args classes. The first test finds every concrete args type by reflection and
 * constructs each one. It reads the private paramList and dataItems fields of BaseWorkflowArgs to
 * check the registered params and data slots. The other tests set stored values through
 * WorkflowArgsQuickModifier and then call static helpers on the args classes, which answer from
 * those values. The helpers cover slope display mapping, custom target constants, dynamic params,
 * heartbeat intervals, GPS accuracy, cloud identity and small computed properties. State is shared
 * through the SiteSettings, WOSettings, AllSiteSettings and WorkflowManager singletons, so most
 * tests first make sure a project path, and where needed a site and work order, exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Application;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.WorkflowArgs;
using Brimeto.TELMELIX.Tests.Settings;
using Brimeto.TELMELIX.UI;
using Xunit;

namespace Brimeto.TELMELIX.Tests.WorkflowArgs
{
    /// <summary>
    /// The workflow args classes: construction, params and data slots, and the logic a few of them hold.
    /// </summary>
    public class WorkflowArgsTests
    {
        /// <summary>
        /// Keeps concrete subclasses of BaseWorkflowArgs from TccArgs's namespace or the global
        /// namespace, sorted by full name so the failure list comes out in a stable order.
        /// </summary>
        private static IEnumerable<Type> AllArgsTypes()
        {
            return typeof(BaseWorkflowArgs).Assembly.GetTypes()
                .Where(t => typeof(BaseWorkflowArgs).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(BaseWorkflowArgs)
                            && (t.Namespace == typeof(TccArgs).Namespace || t.Namespace == null))
                .OrderBy(t => t.FullName);
        }

        /// <summary>
        /// GetField returns null if the private field is renamed, and the next line then throws
        /// NullReferenceException.
        /// </summary>
        private static List<Param> ParamsOf(BaseWorkflowArgs args)
        {
            FieldInfo field = typeof(BaseWorkflowArgs).GetField("paramList", BindingFlags.Instance | BindingFlags.NonPublic);
            return (List<Param>)field.GetValue(args);
        }

        /// <summary>
        /// Read as a non-generic IDictionary, so callers cast the keys to string themselves.
        /// </summary>
        private static IDictionary SlotsOf(BaseWorkflowArgs args)
        {
            FieldInfo field = typeof(BaseWorkflowArgs).GetField("dataItems", BindingFlags.Instance | BindingFlags.NonPublic);
            return (IDictionary)field.GetValue(args);
        }

        /// <summary>
        /// The project path comes first, then the site, then the work order; each is created with a
        /// fresh name only when none is set yet.
        /// </summary>
        private static void OpenSiteAndWorkOrder()
        {
            TestProject.EnsureProjectPath();
            if (!SiteSettings.Instance.IsSiteSpecified())
            {
                Assert.True(SiteSettings.Instance.SetSiteName(TestProject.NewName("site-")));
            }
            if (string.IsNullOrEmpty(WOSettings.Instance.WOName))
            {
                Assert.True(WOSettings.Instance.SetWOName(TestProject.NewName("wo-")));
            }
        }

        // Job 1: every args class of the folder is created, registers its params and slots; a slot
        // takes a value of its type and refuses another.
        [Fact]
        public void EveryArgsClass_Constructs_AndRegistersParamsAndSlots()
        {
            OpenSiteAndWorkOrder();
            List<Type> types = AllArgsTypes().ToList();
            // The lower bound makes the test fail if the filter stops finding the classes, instead
            // of passing on an empty list.
            Assert.True(types.Count >= 100, "args classes found: " + types.Count);

            var failures = new List<string>();
            int withParams = 0;
            foreach (Type type in types)
            {
                BaseWorkflowArgs args;
                try
                {
                    // This needs a public parameterless constructor. A constructor's own exception
                    // arrives wrapped in TargetInvocationException, so the inner one is reported,
                    // and the loop goes on so all failures show together.
                    args = (BaseWorkflowArgs)Activator.CreateInstance(type);
                }
                catch (Exception e)
                {
                    failures.Add(type.Name + ": " + (e.InnerException ?? e).GetType().Name + " " + (e.InnerException ?? e).Message);
                    continue;
                }
                List<Param> parameters = ParamsOf(args);
                if (parameters.Any(p => p == null))
                    failures.Add(type.Name + ": a null param is registered");
                if (parameters.Any(p => p != null && string.IsNullOrEmpty(p.Name)))
                    failures.Add(type.Name + ": a param has no name");
                if (SlotsOf(args).Keys.Cast<string>().Any(string.IsNullOrEmpty))
                    failures.Add(type.Name + ": a data slot has no key");
                if (parameters.Count > 0)
                    withParams++;
                // A key that was never registered is refused on set and reads back as null.
                Assert.False(args.SetData("no such slot", 1));
                Assert.Null(args.GetData("no such slot"));
            }
            Assert.Empty(failures);
            Assert.True(withParams >= 60, "args classes with params: " + withParams);

            var select = new SelectRoadXSectionPointListItemWorkflowArgs();
            // The slot accepts a uint. A string is refused and leaves the earlier 5u in place.
            Assert.True(select.SetData(SelectPointListItemWorkflowArgs.POINT_TYPES, 5u));
            Assert.Equal(5u, select.GetData(SelectPointListItemWorkflowArgs.POINT_TYPES));
            Assert.False(select.SetData(SelectPointListItemWorkflowArgs.POINT_TYPES, "five"));
            Assert.Equal(5u, select.GetData(SelectPointListItemWorkflowArgs.POINT_TYPES));

            // the distance-ranging averaging params are stored under names of their own
            List<Param> averaging = ParamsOf(new AveragingModeSettingsArgs());
            // No two averaging params share a name: the count of distinct names equals the count
            // of params.
            Assert.Equal(averaging.Count, averaging.Select(p => p.Name).Distinct().Count());
            var connect = new ConnectInstrumentArgs();
            IGCTaskLogger logger = Fake<IGCTaskLogger>.Of((name, a) => null);
            Assert.True(connect.SetData(ConnectInstrumentArgs.TASK_LOGGER, logger));
            Assert.Same(logger, connect.GetData(ConnectInstrumentArgs.TASK_LOGGER));
        }

        // Job 2: the slope display setting → formatter type, and SlopeMethod there and back.
        [Fact]
        public void DisplaySlopeSettings_MapToFormatterAndSlopeMethod()
        {
            TestProject.EnsureProjectPath();
            var modifier = new WorkflowArgsQuickModifier(new DisplaySlopeValueSettingsArgs());
            modifier.SetIntValue(DisplaySlopeValueSettingsArgs.StakeReportDisplaySlopeType, (int)SlopeDisplayMethodType.SlopePercentageAndRatio);
            modifier.SetIntValue(DisplaySlopeValueSettingsArgs.StakeReportDisplaySlopeRatioType, (int)DisplayRatioType.RunToRise);
            modifier.SetDoubleValue(DisplaySlopeValueSettingsArgs.StakeReportDisplaySlopeTolerance, 0.05);

            // With percentage-and-ratio display and tolerance 0.05, the value -0.04 is formatted
            // as a grade and 0.5 as run-to-rise.
            Assert.Equal(DoubleFormatTypes.DFT_GRADE, DisplaySlopeValueSettingsArgs.GetUserDisplayGradeFormatterType(-0.04));
            Assert.Equal(DoubleFormatTypes.DFT_RUN2RISE, DisplaySlopeValueSettingsArgs.GetUserDisplayGradeFormatterType(0.5));

            Assert.Equal(SlopeMethod.RunToRise, DisplaySlopeValueSettingsArgs.GetSlopeMethod(SlopeDisplayMethodType.Ratio, DisplayRatioType.RunToRise));
            SlopeDisplayMethodType display;
            DisplayRatioType ratio;
            VDistanceMethodType vdist;
            Assert.True(DisplaySlopeValueSettingsArgs.GetDisplayMethod(SlopeMethod.RunToRise, out display, out ratio, out vdist));
            Assert.Equal(SlopeDisplayMethodType.Ratio, display);
            Assert.Equal(DisplayRatioType.RunToRise, ratio);

            // the general ratio setting is stored apart from the stake report one
            modifier.SetIntValue(DisplaySlopeValueSettingsArgs.DisplaySlopeRatioType, (int)DisplayRatioType.RiseToRun);
            modifier.QuickSaveSetting();
            // Starts at -1, so a read that leaves it untouched fails the equality below.
            int stored = -1;
            Assert.True(((ISettings)AllSiteSettings.Instance).ReadSetting("StakeReportDisplaySlopeRatioType", "DisplaySlopeValueSettings", ref stored));
            Assert.Equal((int)DisplayRatioType.RunToRise, stored);
        }

        // The vertical-distance choices go to their own slope methods and back.
        [Theory]
        [InlineData(VDistanceMethodType.VOffset, SlopeMethod.VertDist)]
        [InlineData(VDistanceMethodType.CustomElevation, SlopeMethod.Elevation)]
        [InlineData(VDistanceMethodType.Surface, SlopeMethod.Surface)]
        [InlineData(VDistanceMethodType.Elev2D, SlopeMethod.Elev2D)]
        public void VerticalDistanceSlopeMethods_RoundTrip(VDistanceMethodType method, SlopeMethod expected)
        {
            // The ratio argument passed here is not checked on the way back; only the display type
            // and the vertical-distance choice are.
            SlopeMethod slope = DisplaySlopeValueSettingsArgs.GetSlopeMethod(SlopeDisplayMethodType.VDist, DisplayRatioType.RiseToRun, method);
            Assert.Equal(expected, slope);
            SlopeDisplayMethodType display;
            DisplayRatioType ratio;
            VDistanceMethodType back;
            Assert.True(DisplaySlopeValueSettingsArgs.GetDisplayMethod(slope, out display, out ratio, out back));
            Assert.Equal(SlopeDisplayMethodType.VDist, display);
            Assert.Equal(method, back);
        }

        // Job 3: the prism constant of a custom target comes from the stored XML; an unknown name,
        // or no XML at all, gives the missing value.
        [Fact]
        public void CustomTargetConstant_IsFoundByNameInTheStoredXml()
        {
            TestProject.EnsureProjectPath();
            // Two targets are put into the typed dataset and written as XML, which is then stored
            // as the setting text.
            var data = new CustomTargetDataSet();
            data.CustomTargetTable.Rows.Add("Mini", -0.0175);
            data.CustomTargetTable.Rows.Add("Pole 360", 0.002);
            var xml = new System.IO.StringWriter();
            data.WriteXml(xml);
            var modifier = new WorkflowArgsQuickModifier(new ChangeTargetArgs());

            // With empty stored XML, every lookup gives -9.99e+27, which these tests treat as the
            // missing value.
            modifier.SetFixedTextValue(ChangeTargetArgs.ChangeTargetXML, "");
            Assert.Equal(-9.99e+27, ChangeTargetArgs.GetCustomTargetConstant("Mini"));

            modifier.SetFixedTextValue(ChangeTargetArgs.ChangeTargetXML, xml.ToString());
            Assert.Equal(0.002, ChangeTargetArgs.GetCustomTargetConstant("Pole 360"));
            Assert.Equal(-0.0175, ChangeTargetArgs.GetCustomTargetConstant("Mini"));
            // A name absent from the stored rows also gives the missing value.
            Assert.Equal(-9.99e+27, ChangeTargetArgs.GetCustomTargetConstant("Unknown"));

            // GetTargetArgsInfo and GetChangeTargetType read back the stored name and prism type.
            modifier.SetFixedTextValue(ChangeTargetArgs.CustomTargetName, "Mini");
            modifier.SetIntValue(ChangeTargetArgs.ChangeTargetType, (int)PrismTypes.BRIMETO_360);
            TargetArgsInfo info = ChangeTargetArgs.GetTargetArgsInfo();
            Assert.Equal("Mini", info.CustomTargetName.ToString());
            Assert.Equal(PrismTypes.BRIMETO_360, ChangeTargetArgs.GetChangeTargetType);
        }

        // Stored XML with a document type declaration is refused rather than expanded.
        [Fact]
        public void CustomTargetXml_WithDocumentType_IsRefused()
        {
            TestProject.EnsureProjectPath();
            var modifier = new WorkflowArgsQuickModifier(new ChangeTargetArgs());
            // The DOCTYPE defines entity e as x, and the row name refers to it. Expanding it would
            // name the row x and let the lookup match, so an XmlException is what shows the
            // document was refused.
            modifier.SetFixedTextValue(ChangeTargetArgs.ChangeTargetXML,
                "<!DOCTYPE d [<!ENTITY e \"x\">]><CustomTargetDataSet><CustomTargetTable><Name>&e;</Name><PrismConstant>1</PrismConstant></CustomTargetTable></CustomTargetDataSet>");
            Assert.Throws<System.Xml.XmlException>(() => ChangeTargetArgs.GetCustomTargetConstant("x"));
        }

        // Job 4: dynamic params are built from the names the callbacks give, loaded from the stores
        // and written back to them.
        [Fact]
        public void DynamicParams_FollowTheCallbackNames_AndAreStored()
        {
            OpenSiteAndWorkOrder();
            // The group names, then the category names, that the FXL favourite params are built
            // from.
            FxlFavoriteEditWorkflowArgs.SetGetGroupNamesMethod(
                () => new List<NLSmartString> { NLSmartString.FromFixedText("Curbs") },
                () => new List<NLSmartString> { NLSmartString.FromFixedText("Trees") });
            MapOptionArgs.SetGetLayerNamesMethod(() => new List<string> { "Topo" });
            ISettings site = SiteSettings.Instance;
            // Written before the reload, so the group 2 favourite code of Curbs loads as CL2.
            Assert.True(site.WriteSetting("FxlFavoriteCodesCurbsGroup2", FxlFavoriteEditWorkflowArgs.FXL_FAVORITE_SETTINGS, "CL2"));
            Assert.True(((ISettings)AllSiteSettings.Instance).WriteSetting("PreviousSite1", "SiteParams", "North"));

            WorkflowManager manager = WorkflowManager.Instance;
            // The args types are registered with IWorkflow as their workflow type, so that
            // ReloadAllParams below covers their params.
            Assert.True(manager.RegisterWorkflow((WORKFLOW_TYPE)9101, typeof(IWorkflow), typeof(FxlFavoriteEditWorkflowArgs)));
            Assert.True(manager.RegisterWorkflow((WORKFLOW_TYPE)9102, typeof(IWorkflow), typeof(OpenWOWorkflowArgs)));
            Assert.True(manager.RegisterWorkflow((WORKFLOW_TYPE)9103, typeof(IWorkflow), typeof(MapOptionArgs)));
            manager.ReloadAllParams(AllSiteSettings.Instance);

            // The dictionary key joins the group name, the code settings constant and the index 2.
            Assert.Equal("CL2", FxlFavoriteEditWorkflowArgs.FavoriteCodes["Curbs" + FxlFavoriteEditWorkflowArgs.FXL_FAVORITE_CODE_SETTINGS + "2"].Value.ToString());
            Assert.NotNull(FxlFavoriteEditWorkflowArgs.GetSelectedCodeInGroup("Curbs"));
            Assert.NotNull(FxlFavoriteEditWorkflowArgs.GetPopulateFlagInCategory("Trees"));
            Assert.NotNull(FxlFavoriteEditWorkflowArgs.GetPopulateFlagInCategory(FxlFavoriteEditWorkflowArgs.defaultFxlCategory));
            Assert.NotNull(FxlFavoriteEditWorkflowArgs.GetPopulateFlagInAll());
            // Three previous-site params exist; index 1 holds the North written under
            // PreviousSite1.
            Assert.Equal(3, OpenWOWorkflowArgs.OldSelectedSites.Count);
            Assert.Equal("North", OpenWOWorkflowArgs.OldSelectedSites[1].StringValue);
            BoolParam topo = MapOptionArgs.ShowLayers["Topo"];
            // The layer name from the callback is prefixed with ShowLayer, and the param defaults
            // to true.
            Assert.Equal("ShowLayerTopo", topo.Name);
            Assert.True(topo.BoolValue);

            WorkflowArgsQuickModifier modifier = manager.CreateWorkflowArgsQuickModifier(typeof(MapOptionArgs));
            modifier.SetBoolValue(topo, false);
            modifier.QuickSaveSetting();
            // Starts as true, so reading false proves the save wrote the new value into the work
            // order store.
            bool stored = true;
            Assert.True(((ISettings)WOSettings.Instance).ReadSetting("ShowLayerTopo", Brimeto.TELMELIX.Resources.SCS900Strings.Tag_WO, ref stored));
            Assert.False(stored);
        }

        // Job 5a: heartbeat intervals in ms: the default when unset, clamped to their minimum.
        [Fact]
        public void HeartbeatIntervals_AreDefaultsOrClampedStoredSeconds_InMs()
        {
            TestProject.EnsureProjectPath();
            var args = new HeartbeatArgs();
            var modifier = new WorkflowArgsQuickModifier(args);
            // The params are taken by registration order: auto sync, blink interval, blink
            // duration.
            Param autoSync = ParamsOf(args)[0];
            Param blinkInterval = ParamsOf(args)[1];
            Param blinkDuration = ParamsOf(args)[2];
            modifier.ResetParamValue(autoSync);
            modifier.ResetParamValue(blinkInterval);
            modifier.ResetParamValue(blinkDuration);
            // After a reset, the defaults in ms are 180000, 10000 and 3000.
            Assert.Equal(180000, HeartbeatArgs.AutoSyncInterval);
            Assert.Equal(10000, HeartbeatArgs.ErrorBlinkInterval);
            Assert.Equal(3000, HeartbeatArgs.ErrorBlinkDuration);

            // The values are stored in seconds: 2 s is raised to 10000 ms, -4 gives 0, and 0 is
            // raised to 1000 ms.
            modifier.SetIntValue((IntParam)autoSync, 2);
            modifier.SetIntValue((IntParam)blinkInterval, -4);
            modifier.SetIntValue((IntParam)blinkDuration, 0);
            Assert.Equal(10000, HeartbeatArgs.AutoSyncInterval);
            Assert.Equal(0, HeartbeatArgs.ErrorBlinkInterval);
            Assert.Equal(1000, HeartbeatArgs.ErrorBlinkDuration);

            // 600 s is within range and is simply multiplied by 1000, giving 600000 ms.
            modifier.SetIntValue((IntParam)autoSync, 600);
            Assert.Equal(600000, HeartbeatArgs.AutoSyncInterval);
        }

        // Job 5b: a GPS precision is out of accuracy above the stored thresholds; a missing pair is
        // out of accuracy unless the position comes from NMEA.
        [Theory]
        [InlineData(false, 0.02, 0.03, false)]
        [InlineData(false, 0.06, 0.03, true)]
        [InlineData(false, 0.02, 0.09, true)]
        [InlineData(false, double.NaN, double.NaN, true)]
        [InlineData(true, double.NaN, double.NaN, false)]
        public void GpsPrecision_IsComparedWithTheStoredThresholds(bool nmea, double horz, double vert, bool expected)
        {
            TestProject.EnsureProjectPath();
            var modifier = new WorkflowArgsQuickModifier(new ConnectGPSArgs());
            // Both thresholds are 0.05. Horizontal 0.06 or vertical 0.09 is above them, while 0.02
            // with 0.03 is within them.
            modifier.SetDoubleValue(ConnectGPSArgs.LastGpsHorzPrecision, 0.05);
            modifier.SetDoubleValue(ConnectGPSArgs.LastGpsVertPrecision, 0.05);
            // NaN in the data stands for a missing pair, and both values are swapped for
            // DoubleZoneInfo.NoValue before the call.
            if (double.IsNaN(horz))
            {
                horz = DoubleZoneInfo.NoValue;
                vert = DoubleZoneInfo.NoValue;
            }
            Assert.Equal(expected, ConnectGPSArgs.IsGpsPositionOutOfAccuracy(nmea, horz, vert));
        }

        private static IApplication FakeApplication(bool emulated, bool managedOption, string serial, string platform)
        {
            return Fake<IApplication>.Of((name, a) =>
            {
                switch (name)
                {
                    case "get_Emulated": return emulated;
                    // Answers true only when managedOption is set and the option name asked for
                    // equals the string fa.bxr returns for that id.
                    case "IsOptionInstalled": return managedOption && (string)a[0] == fa.bxr(string.Empty, 62368);
                    case "get_ControllerSerialNumber": return serial;
                    case "get_PlatformInternalName": return platform;
                    default: return null;
                }
            });
        }

        // Job 5c: the cloud identity: URL, workgroup without its leading separator, device id.
        [Fact]
        public void TccArgs_BuildUrlWorkgroupAndDeviceId()
        {
            TestProject.EnsureProjectPath();
            var args = new TccArgs();
            Assert.Equal(fa.bxr(string.Empty, 59074), TccArgs.BaseUrl);

            // Leading and trailing spaces and a leading backslash are stripped, leaving Crew 7.
            // The args overload strips a leading slash the same way.
            TccArgs.SetWorkgroup(new WorkflowArgsQuickModifier(args), @" \Crew 7 ");
            Assert.Equal("Crew 7", TccArgs.Workgroup);
            Assert.True(TccArgs.HasWorkgroup);
            TccArgs.SetWorkgroup(args, "/Crew 8");
            Assert.Equal("Crew 8", TccArgs.Workgroup);

            // Not emulated, so the device id is a fixed prefix joined to the serial number SN42.
            Assert.Equal(fa.bxr(string.Empty, 61421) + "SN42", TccArgs.GetDeviceId(FakeApplication(false, false, "SN42", fa.bxr(string.Empty, 62938))));
            Assert.Equal(fa.bxr(string.Empty, 63706) + "SN42" + fa.bxr(string.Empty, 61598),
                TccArgs.GetTAMUserName(FakeApplication(false, false, "SN42", "other")));
        }

        // The device id for each platform, emulation state and managed option.
        [Theory]
        [InlineData(true, false, "SN1", null, "s60537")]
        [InlineData(false, false, "SN1", "s63230", "s63230s58031SN1")]
        [InlineData(false, false, "SN1", null, "s63706SN1")]
        public void DeviceId_DependsOnEmulationAndPlatform(bool emulated, bool managed, string serial, string platform, string expected)
        {
            // Every row passes managed as false, so IsOptionInstalled always answers false here.
            Assert.Equal(expected, TccArgs.GetDeviceId(FakeApplication(emulated, managed, serial, platform)));
        }

        [Fact]
        public void DeviceId_WithoutSerialNumber_Throws()
        {
            // An empty serial number makes GetDeviceId throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => TccArgs.GetDeviceId(FakeApplication(false, false, "", null)));
        }

        // Small helpers over params and slots: the export path falls back to the work order's
        // output folder, the GPS position becomes a geodetic location, the road cross-section sits
        // in an internal slot, and bench deltas count only when all three are present.
        [Fact]
        public void SmallHelpers_ComputeFromParamsAndSlots()
        {
            OpenSiteAndWorkOrder();
            var export = new ExportMeasureDataWorkflowArgs();
            // An empty path reads back as the work order's output path, while a set path is
            // returned unchanged.
            export.ExportFilePathInDevice = "";
            Assert.Equal(WOSettings.Instance.OutputPath, export.ExportFilePathInDevice);
            export.ExportFilePathInDevice = "/data/out";
            Assert.Equal("/data/out", export.ExportFilePathInDevice);

            var save = new SaveObjectWorkflowArgs();
            // GeoLocation stays null both with no device and with a default raw position. It is
            // built only from a full position, taking latitude from the first value and height
            // from the third.
            Assert.Null(save.GeoLocation);
            Assert.True(save.SetData("Device", new GpsDeviceData(new gpsRawData())));
            Assert.Null(save.GeoLocation);
            Assert.True(save.SetData("Device", new GpsDeviceData(new gpsRawData(0.7, -1.9, 120.5))));
            Assert.Equal(0.7, save.GeoLocation.Latitude);
            Assert.Equal(120.5, save.GeoLocation.Height);

            var road = new StakeoutRoadSettingWorkflowArgs();
            IGCXSection section = Fake<IGCXSection>.Of((name, a) => null);
            // The current section is kept apart from the ROAD_SELECTED_XSECTION slot, which stays
            // null.
            road.SetCurrentXSection(section);
            Assert.Same(section, road.GetCurrentXSection());
            Assert.Null(road.GetData(StakeoutRoadSettingWorkflowArgs.ROAD_SELECTED_XSECTION));

            var bench = new WorkflowArgsQuickModifier(new BenchMyRoverArgs());
            bench.SetDoubleValue(BenchMyRoverArgs.DeltaNorthing, 0.01);
            bench.SetDoubleValue(BenchMyRoverArgs.DeltaEasting, -0.02);
            // A zero delta still counts as present. Replacing one delta with the missing value
            // -9.99e+27 makes the set invalid.
            bench.SetDoubleValue(BenchMyRoverArgs.DeltaElevation, 0.0);
            Assert.True(BenchMyRoverArgs.HasValidDeltas());
            bench.SetDoubleValue(BenchMyRoverArgs.DeltaEasting, -9.99e+27);
            Assert.False(BenchMyRoverArgs.HasValidDeltas());
        }
    }
}
