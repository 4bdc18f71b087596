/*
 * Defines four boolean point-visibility parameters and registers them with each new argument set.
 * All four are bound to one ArgSettings object built over SiteSettings.Instance under the name
 * "PointManagerSettings". The static constructor creates that settings object and the parameters
 * once for the type. Every instance constructor then adds the same four static objects, so all
 * instances share them.
 */
#region

using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

#endregion

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class PointManagerSettingsArgs : BaseWorkflowArgs
    {
        public const string POINT_MANAGER_SETTINGS = "PointManagerSettings";
        public const string SHOW_CONTROL_POINTS = "ShowControlPoints";
        public const string SHOW_DESIGN_POINTS = "ShowDesignPoints";
        public const string SHOW_MEASURE_POINTS = "ShowMeasurePoints";
        public const string SHOW_STAKEOUT_POINTS = "ShowStakeoutPoints";

        private static readonly ArgSettings PointManagerArgSettings;
        public static BoolParam ShowControlPoints;
        public static BoolParam ShowDesignPoints;
        public static BoolParam ShowMeasurePoints;
        public static BoolParam ShowStakeoutPoints;

        static PointManagerSettingsArgs()
        {
            // Built first because each BoolParam below takes it as an argument; a parameter
            // created before this line would receive the readonly field while it is still null.
            PointManagerArgSettings = new ArgSettings(new[] {SiteSettings.Instance}, POINT_MANAGER_SETTINGS);
            ShowControlPoints = new BoolParam(SHOW_CONTROL_POINTS, PointManagerArgSettings, true);
            ShowDesignPoints = new BoolParam(SHOW_DESIGN_POINTS, PointManagerArgSettings, true);
            ShowMeasurePoints = new BoolParam(SHOW_MEASURE_POINTS, PointManagerArgSettings, true);
            ShowStakeoutPoints = new BoolParam(SHOW_STAKEOUT_POINTS, PointManagerArgSettings, true);
        }

        public PointManagerSettingsArgs()
        {
            AddParam(ShowControlPoints);
            AddParam(ShowDesignPoints);
            AddParam(ShowMeasurePoints);
            AddParam(ShowStakeoutPoints);
        }
    }
}
