/*
 * Tests workflow params and args data items against two settings stores: the all-site store and
 * the site store. Each ParamTests test calls Modifier, which sets the site name, registers
 * TypedArgs under workflow type 7001 and gets a quick modifier for it. Values set through the
 * modifier land in static params that every test shares, so a test sets any value before asserting
 * on it. Read fetches a value back from a single store to check what a save or a set wrote.
 * ArgsDataTests covers typed data items, internal items reached through a StepTask, external tasks
 * and which stores an ArgSettings contains.
 */
using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Tests.Settings;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Workflow
{
    /// <summary>
    /// Params over two settings stores: the project's AllSiteSettings and the site's SiteSettings.
    /// </summary>
    public class ParamTests
    {
        /// <summary>
        /// The site store comes last in s_settings, so on reload its value wins over the all-site
        /// store's.
        /// </summary>
        private static readonly SiteSettings s_layer = SiteSettings.Instance;
        /// <summary>
        /// The store order is significant: the all-site store comes first and the site layer
        /// second.
        /// </summary>
        private static readonly ArgSettings s_settings = new ArgSettings(new ISettings[] { Stores.AllSite(), s_layer }, Stores.NewSection());
        private static readonly string s_site = TestProject.NewName("ParamSite");

        public class TypedArgs : BaseWorkflowArgs
        {
            /// <summary>
            /// These params are static, so their values outlive a test and are shared by every
            /// TypedArgs instance.
            /// </summary>
            public static readonly BoolParam Flag = new BoolParam("Flag", s_settings, false);
            public static readonly IntParam Count = new IntParam("Count", s_settings, 3);
            public static readonly DoubleParam Height = new DoubleParam("Height", s_settings, 1.5);
            public static readonly StringParam Name = new StringParam("Name", s_settings, "pad");
            public static readonly GuidParam Id = new GuidParam("Id", s_settings, Guid.Empty);
            // Same section, same name but for the case: one group, kept in sync.
            public static readonly DoubleParam HeightUpper = new DoubleParam("HEIGHT", s_settings, 1.5);
            public static readonly IntParam Parent = new IntParam("Parent", s_settings, 1);
            /// <summary>
            /// Parent is passed as the last argument. Changing Parent resets Child to its own
            /// default of 2.0, which the second test checks.
            /// </summary>
            public static readonly DoubleParam Child = new DoubleParam("Child", s_settings, 2.0, Parent);
            /// <summary>
            /// Twin1 and Twin2 share a name and a section, so they form one group. A test disposes
            /// Twin1 and then writes through Twin2.
            /// </summary>
            public static readonly IntParam Twin1 = new IntParam("Twin", s_settings, 0);
            public static readonly IntParam Twin2 = new IntParam("Twin", s_settings, 0);
            /// <summary>
            /// This param has no stores, yet it still takes values.
            /// </summary>
            public static readonly IntParam Unstored = new IntParam("Unstored", new ArgSettings(null, "None"), 0);

            public TypedArgs()
            {
                foreach (Param p in new Param[] { Flag, Count, Height, Name, Id, HeightUpper, Parent, Child, Twin1, Twin2, Unstored })
                    AddParam(p);
            }
        }

        /// <summary>
        /// Every test calls this, so setting the site name and registering type 7001 must both
        /// succeed again when repeated.
        /// </summary>
        private static WorkflowArgsQuickModifier Modifier()
        {
            Stores.AllSite();
            Assert.True(s_layer.SetSiteName(s_site));
            Assert.True(WorkflowManager.Instance.RegisterWorkflow((WORKFLOW_TYPE)7001, typeof(PlainWorkflow), typeof(TypedArgs)));
            return WorkflowManager.Instance.CreateWorkflowArgsQuickModifier(typeof(TypedArgs));
        }

        /// <summary>
        /// ReadSetting is looked up by reflection with a by-ref T as its third parameter, so the
        /// overload for T is chosen. The value read comes back in args[2], and start only seeds it.
        /// For example, Read(store, "Count", 0) picks the int overload and returns 42 after the
        /// save.
        /// </summary>
        private static T Read<T>(ISettings store, string name, T start)
        {
            object[] args = { name, s_settings.Section, start };
            Assert.True((bool)typeof(ISettings).GetMethod("ReadSetting", new[] { typeof(string), typeof(string), typeof(T).MakeByRefType() }).Invoke(store, args));
            return (T)args[2];
        }

        [Fact]
        public void ParamsOfEachType_TakeText_WriteEveryStore_AndReloadFromTheLastStoreHoldingTheKey()
        {
            WorkflowArgsQuickModifier modifier = Modifier();
            Guid id = Guid.NewGuid();
            // Before any reload the default is the 3 given in code.
            Assert.Equal("3", TypedArgs.Count.DefaultValue.ToString());

            // Text values are parsed into the param's type: "True" becomes a bool, "42" an int,
            // and the Guid's text a Guid.
            modifier.SetFixedTextValue(TypedArgs.Flag, "True");
            modifier.SetFixedTextValue(TypedArgs.Count, "42");
            modifier.SetValue(TypedArgs.Height, NLSmartString.From(2.25));
            modifier.SetFixedTextValue(TypedArgs.Name, "north pad");
            modifier.SetFixedTextValue(TypedArgs.Id, id.ToString());
            modifier.SetIntValue(TypedArgs.Unstored, 2);   // a param without stores takes values too
            // Saving writes each stored param to every store of s_settings, which the loop below
            // checks store by store.
            modifier.QuickSaveSetting();

            Assert.True(TypedArgs.Flag.BoolValue);
            Assert.Equal(42, TypedArgs.Count.IntValue);
            Assert.Equal(2.25, TypedArgs.Height.DoubleValue);
            Assert.Equal("north pad", TypedArgs.Name.StringValue);
            Assert.Equal(id, TypedArgs.Id.GuidValue);
            Assert.Equal(2, TypedArgs.Unstored.IntValue);
            foreach (ISettings store in s_settings.Settings)
            {
                Assert.True(Read(store, "Flag", false));
                Assert.Equal(42, Read(store, "Count", 0));
                Assert.Equal(2.25, Read(store, "Height", 0.0));
                Assert.Equal("north pad", Read(store, "Name", ""));
                Assert.Equal(id, Read(store, "Id", Guid.Empty));
            }

            // The last store that holds the key wins, and the stored value becomes the default.
            Assert.True(Stores.AllSite().WriteSetting("Count", s_settings.Section, 5));
            Assert.True(((ISettings)s_layer).WriteSetting("Count", s_settings.Section, 7));
            WorkflowManager.Instance.ReloadParams((Brimeto.TELMELIX.Framework.Settings.Settings)Stores.AllSite(), TypedArgs.Count);
            Assert.Equal(7, TypedArgs.Count.IntValue);
            Assert.Equal("7", TypedArgs.Count.DefaultValue.ToString());

            // Unloading goes back to the default given in code.
            WorkflowManager.Instance.UnloadParams((Brimeto.TELMELIX.Framework.Settings.Settings)Stores.AllSite(), TypedArgs.Count);
            // The value is back to the 3 from code, not the 5 or 7 held in the stores.
            Assert.Equal(3, TypedArgs.Count.IntValue);

            // A full reload reads every registered args from the stores again.
            Assert.True(((ISettings)s_layer).WriteSetting("Name", s_settings.Section, "quarry"));
            WorkflowManager.Instance.ReloadAllParams();
            Assert.Equal("quarry", TypedArgs.Name.StringValue);
        }

        [Fact]
        public void ParentChange_ResetsChild_CloneRestores_AndSameNamedParamsStayInSync()
        {
            WorkflowArgsQuickModifier modifier = Modifier();

            // Child is moved off its default so that the reset caused by Parent shows.
            modifier.SetDoubleValue(TypedArgs.Child, 5.0);
            Assert.Equal(5.0, TypedArgs.Child.DoubleValue);
            modifier.SetIntValue(TypedArgs.Parent, 9);
            Assert.Equal(2.0, TypedArgs.Child.DoubleValue);

            // The clone captures Parent at 9. After the value is set to 10, RestoreFrom brings
            // back 9.
            IntParam saved = (IntParam)TypedArgs.Parent.Clone();
            modifier.SetIntValue(TypedArgs.Parent, 10);
            TypedArgs.Parent.RestoreFrom(saved);
            Assert.Equal(9, TypedArgs.Parent.IntValue);

            // "Height" and "HEIGHT" of one section form one group.
            modifier.SetDoubleValue(TypedArgs.Height, 3.5);
            Assert.Equal(3.5, TypedArgs.HeightUpper.DoubleValue);
        }

        [Fact]
        public void ResettingAParam_GoesBackToItsDefault()
        {
            WorkflowArgsQuickModifier modifier = Modifier();
            modifier.SetIntValue(TypedArgs.Count, 12);

            modifier.ResetParamValue(TypedArgs.Count);

            Assert.True(TypedArgs.Count.IsValid);
            // The expected value is taken from DefaultValue rather than written as 3, because a
            // reload from the stores replaces the default, as the first test shows.
            Assert.Equal(int.Parse(TypedArgs.Count.DefaultValue.ToString()), TypedArgs.Count.IntValue);
        }

        [Fact]
        public void ApplyingAParam_AfterAnotherOfItsGroupWasDisposed_StillWorks()
        {
            WorkflowArgsQuickModifier modifier = Modifier();
            // Twin1 is disposed before its group partner Twin2 is set.
            TypedArgs.Twin1.Dispose();

            modifier.SetIntValue(TypedArgs.Twin2, 4);

            // No QuickSaveSetting is called, so this checks that setting Twin2 alone wrote 4 to
            // the site layer under the shared name.
            Assert.Equal(4, Read(s_layer, "Twin", 0));
        }

        [Fact]
        public void DoubleParam_ShowsUnitsOnlyInTheWithUnitTexts()
        {
            // The fake formatter answers only the three-argument ToString: it returns the first
            // argument's text and adds " m" when the third argument is true. Every other call
            // returns null.
            IDoubleFormatter formatter = Fake<IDoubleFormatter>.Of((name, a) =>
                name == "ToString" && a.Length == 3 ? NLSmartString.FromFixedText(a[0] + ((bool)a[2] ? " m" : "")) : null);
            // There are no stores here, so only the code default of -2.5 and the formatter are
            // involved.
            DoubleParam depth = new DoubleParam("Depth", new ArgSettings(null, Stores.NewSection()), -2.5, formatter);

            Assert.Equal("-2.5", depth.Value.ToString());
            // AbsValue drops the sign, turning -2.5 into 2.5. Only the WithUnit texts pass true
            // and gain " m".
            Assert.Equal("2.5", depth.AbsValue.ToString());
            Assert.Equal("-2.5 m", depth.ValueWithUnit.ToString());
            Assert.Equal("2.5 m", depth.AbsoluteValueWithUnit.ToString());
        }

        [Fact]
        public void GuidParam_RejectsText_ThatIsNoGuid()
        {
            WorkflowArgsQuickModifier modifier = Modifier();
            Guid before = TypedArgs.Id.GuidValue;

            // "1.2.3" does not parse as a Guid. The call throws, and the next assert confirms the
            // old value stays.
            Assert.Throws<FormatInvalidValueException>(() => modifier.SetFixedTextValue(TypedArgs.Id, "1.2.3"));
            Assert.Equal(before, TypedArgs.Id.GuidValue);
        }
    }

    public class ArgsDataTests
    {
        private sealed class DataArgs : BaseWorkflowArgs
        {
            public DataArgs()
            {
                // Count is a public int item with default 1. Secret is an internal string item
                // with default "s".
                AddDataType("Count", typeof(int), 1);
                AddInternalDataType("Secret", typeof(string), "s");
            }
        }

        [Fact]
        public void DataItems_CheckTheirTypeAndAccess()
        {
            DataArgs args = new DataArgs();

            Assert.Equal(1, args.GetData("Count"));
            // A value of the wrong type and an unknown key are both refused with false, and
            // nothing is stored.
            Assert.False(args.SetData("Count", "text"));
            Assert.False(args.SetData("Missing", 5));
            Assert.True(args.SetData("Count", 5));
            Assert.Equal(5, args.GetData("Count"));

            // Internal items are hidden from the public accessors but open to the tasks.
            Assert.Null(args.GetData("Secret"));
            Assert.False(args.SetData("Secret", "x"));
            StepTask task = new StepTask(args, "T");
            Assert.Equal("s", task.Data("Secret"));
            // The two-argument Data returns the old value "s" and stores "t", which the next read
            // returns.
            Assert.Equal("s", task.Data("Secret", "t"));
            Assert.Equal("t", task.Data("Secret"));
            // An int offered for the string item Secret returns null.
            Assert.Null(task.Data("Secret", 3));

            Func<object, bool> check = o => true;
            // External tasks are stored by their type. A type that was never set returns null.
            args.SetExternalTask(WORKFLOW_EXTERNAL_TASK_TYPE.CHECK_POINT, check);
            Assert.Same(check, args.GetExternalTask(WORKFLOW_EXTERNAL_TASK_TYPE.CHECK_POINT));
            Assert.Null(args.GetExternalTask(WORKFLOW_EXTERNAL_TASK_TYPE.TAP_HOLD));
        }

        [Fact]
        public void ArgSettings_ContainTheirStores_AndTheStoresAboveThem()
        {
            ISettings allSite = Stores.AllSite();
            ArgSettings site = new ArgSettings(new ISettings[] { SiteSettings.Instance }, "S");
            ArgSettings top = new ArgSettings(new ISettings[] { allSite }, "S");

            // A site ArgSettings contains SiteSettings and also the all-site store above it. The
            // all-site one contains neither the site store nor a fresh layer, and null gives
            // false.
            Assert.True(site.ContainsSettings(SiteSettings.Instance));
            Assert.True(site.ContainsSettings(allSite));
            Assert.False(top.ContainsSettings(SiteSettings.Instance));
            Assert.False(top.ContainsSettings(Stores.NewLayer()));
            Assert.False(top.ContainsSettings(null));
        }
    }

    /// <summary>A workflow type to register args with; never run.</summary>
    public abstract class PlainWorkflow : IWorkflow
    {
        public abstract NLSmartString WorkflowName { get; }
        public abstract IWorkflowArgs Args { get; }
        public abstract IWorkflowArgs Results { get; }
        public abstract bool IsTransparentWindow { get; }
        public abstract NLSmartBitmap Background { set; }
        public abstract int UseLevel { get; set; }
        public abstract bool ShouldShowPreLoadDialog { get; set; }
        /// <summary>
        /// Nothing here is implemented. The type is only handed to RegisterWorkflow so that
        /// TypedArgs can be registered.
        /// </summary>
        public abstract bool Execute();
        public abstract bool Execute(Brimeto.TELMELIX.UI.IGCUIFactory UIFactory, Brimeto.TELMELIX.UI.IGCForm mainForm);
        public abstract string GetWorkflowStructure();
    }
}
