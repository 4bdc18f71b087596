/*
 * Defines the workflow arguments for coordinate system selection. A static constructor builds
 * three settings scopes under the "CoordinateSystem" name and creates shared string and bool
 * parameters bound to them. Each instance then registers all twelve of those parameters plus a
 * bool data slot for IsInSiteCreation. The Last* parameters are backed by both all-site and site
 * settings, while the Default* parameters are backed by all-site settings alone.
 */
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Converter;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	#region Coordinate System Args class

	public class CoordinateSystemArgs : BaseWorkflowArgs
	{
		/// <summary>
		/// Key of a bool data slot registered on each instance; it is not bound to any settings
		/// store.
		/// </summary>
		public const string IsInSiteCreation = "IsInSiteCreation";

        #region Constaston

        public static StringParam LastGroupName;
        public static StringParam LastZoneName;
        public static StringParam LastDatumName;
        public static StringParam LastGeoidName;
        public static StringParam LastGeoidFileName;
        public static BoolParam HasBeenSelected;

        public static StringParam DefaultLastGroupName;
        public static StringParam DefaultLastZoneName;
        public static StringParam DefaultLastDatumName;
        public static StringParam DefaultLastGeoidName;
        public static StringParam DefaultLastGeoidFileName;
        public static BoolParam DefaultHasBeenSelected;

        /// <summary>
        /// Settings scopes shared by every instance; all three use the same "CoordinateSystem" name
        /// but differ in which settings stores they wrap.
        /// </summary>
        private static ArgSettings combinedSettings;
        private static ArgSettings siteOnlySettings;
        private static ArgSettings allSiteSettings;
        #endregion

        static CoordinateSystemArgs()
		{
            // The array puts AllSiteSettings before SiteSettings, and this combined scope backs
            // every Last* parameter.
            ISettings[] allSettings1 = new ISettings[2];
            allSettings1[0] = AllSiteSettings.Instance;
            allSettings1[1] = SiteSettings.Instance;
            combinedSettings = new ArgSettings(allSettings1, "CoordinateSystem");

            ISettings[] allSettings2 = new ISettings[1];
            allSettings2[0] = SiteSettings.Instance;
            siteOnlySettings = new ArgSettings(allSettings2, "CoordinateSystem");
            ISettings[] allSettings3 = new ISettings[1];
            allSettings3[0] = AllSiteSettings.Instance;
            allSiteSettings = new ArgSettings(allSettings3, "CoordinateSystem");

			     LastGroupName = new StringParam("LastGroupName", combinedSettings);
			     LastZoneName  = new StringParam("LastZoneName",  combinedSettings);
			     LastDatumName  = new StringParam("LastDatumName",  combinedSettings);
			     LastGeoidName  = new StringParam("LastGeoidName",  combinedSettings);
            LastGeoidFileName = new StringParam("LastGeoidFileName", combinedSettings);
            HasBeenSelected = new BoolParam("HasBeenSelected", combinedSettings, false);

            // The Default* parameters mirror the Last* names with a Default prefix but are bound
            // only to the all-site scope.
            DefaultLastGroupName = new StringParam("DefaultLastGroupName", allSiteSettings);
            DefaultLastZoneName = new StringParam("DefaultLastZoneName", allSiteSettings);
			     DefaultLastDatumName  = new StringParam("DefaultLastDatumName",  allSiteSettings);
			     DefaultLastGeoidName  = new StringParam("DefaultLastGeoidName",  allSiteSettings);
            DefaultLastGeoidFileName = new StringParam("DefaultLastGeoidFileName", allSiteSettings);
            DefaultHasBeenSelected = new BoolParam("DefaultHasBeenSelected", allSiteSettings, false);
        }

        public CoordinateSystemArgs()
			: base()
		{
            // The static constructor has already run by the time an instance is built, so these
            // shared parameter objects are assigned here; every instance registers the same
            // objects.
            AddParam(LastGroupName);
			     AddParam(LastZoneName);
			     AddParam(LastDatumName);
			     AddParam(LastGeoidName);
            AddParam(LastGeoidFileName);
            AddParam(HasBeenSelected);
            AddParam(DefaultLastGroupName);
			     AddParam(DefaultLastZoneName);
			     AddParam(DefaultLastDatumName);
			     AddParam(DefaultLastGeoidName);
            AddParam(DefaultLastGeoidFileName);
            AddParam(DefaultHasBeenSelected);

            AddDataType(IsInSiteCreation, typeof(bool));
        }
	}

	#endregion
}
