/*
 * Extends the 2D object elevation workflow arguments with the settings and data slots used when
 * saving COGO points. A static constructor binds the elevation option, entered elevation and
 * name-extraction parameters to one WOSettings section, and binds the last point type to a second
 * section. Each instance registers those shared static parameters together with the last point
 * name owned by SaveObjectWorkflowArgs. It then declares typed slots for input points, the point
 * name and code, the created points, the plan map and two boolean flags.
 */
using System.Collections.Generic;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class CogoSavePointsArgs : Define2DObjectElevationArgs
    {
        public const string ShowElevationOption = "ShowElevationOption";
        public static IntParam CogoElevationOption;
        public const string ShowNEValue = "ShowNEValue";
        public static DoubleParam CogoEnteredElevation;
        public const string COGO_POINTS = "Points";
        public static StringParam CogoExtractFromPointName;
        public const string COGO_POINT_NAME = "CogoPointName";
        public const string COGO_POINT_CODE = "CogoPointCode";
        public const string COGO_CREATED_POINTS = "CreatedPoints";
        public const string COGO_PLAN_MAP = "CogoPlanMap";

        private static ArgSettings s_PickAdvanceSettings;
        private static ArgSettings s_LastPointTypeSettings;

        public static IntParam LastPointType;

        static CogoSavePointsArgs()
        {
            ISettings[] settingsArray = new ISettings[1] { WOSettings.Instance };

            s_PickAdvanceSettings = new ArgSettings(settingsArray, "PickAdvanceSettings");

            CogoElevationOption = new IntParam("CogoElevationOption", s_PickAdvanceSettings, 0);
            // Only the entered elevation gets a formatter, the one for vertical distances.
            CogoEnteredElevation = new DoubleParam("CogoEnteredElevation", s_PickAdvanceSettings, 0.0,
                                                         Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VERTICAL_DISTANCE));
            CogoExtractFromPointName = new StringParam("CogoExtractFromPointName", s_PickAdvanceSettings);

            // A new array is assigned here, so the two groups do not share one array instance.
            settingsArray = new ISettings[1] { WOSettings.Instance };
            s_LastPointTypeSettings = new ArgSettings(settingsArray, "RawDataOutputEnabled");

            LastPointType = new IntParam("LastPointType", s_LastPointTypeSettings, 0);
        }

        /// <summary>
        /// Constructor sets all needed parameters and datatypes.
        /// </summary>
        public CogoSavePointsArgs()
        {
            // LastPointName is a static parameter of SaveObjectWorkflowArgs, so this args object
            // and that one share the same parameter.
            AddParam(SaveObjectWorkflowArgs.LastPointName);
            AddParam(CogoElevationOption);
            AddParam(CogoEnteredElevation);
            AddParam(LastPointType);
            AddParam(CogoExtractFromPointName);

            // These slot names are literals equal to the constants above; COGO_POINTS, for
            // instance, equals "Points", so keep them in step.
            this.AddDataType("Points", typeof(List<IGCPoint>));
            this.AddDataType("CogoPointName", typeof(NLSmartString));
            this.AddDataType("CogoPointCode", typeof(NLSmartString));
            this.AddDataType("CreatedPoints", typeof(List<IGCPoint>));
            this.AddDataType("CogoPlanMap", typeof(IGCAlignmentBasedMap));
            this.AddDataType("ShowNEValue", typeof(bool), false);
            this.AddDataType("ShowElevationOption", typeof(bool), false);
        }
    }
}
