/*
 * Defines the map display options for a workflow as static parameters and gives readable names to
 * two enums. The parameters live in static fields, so every MapOptionArgs instance shares the same
 * parameter objects. The constructor registers those fixed parameters and two data types on each
 * new instance. Per-layer visibility parameters are not fixed: LoadDynamicParams rebuilds them
 * from the callback stored by SetGetLayerNamesMethod, so that setter must run first or no layer
 * parameters are produced.
 */
using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Map;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Resources;


namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public partial class MapOptionArgs : BaseWorkflowArgs
    {
        public partial class RotationObjectType : NLEnumFormatWrapper<MapRotationTypes>
        {
            public RotationObjectType(MapRotationTypes value) : base(value)
            {
            }

            /// <summary>
            /// Each listed enum value maps to its own localized string, and any other value shows
            /// as not available.
            /// </summary>
            protected override NLSmartString GetName(MapRotationTypes value)
            {
                switch (value)
                {
                    case MapRotationTypes.rot_static: return SCS900Strings.Item_RotationType_Static;
                    case MapRotationTypes.rot_traveldir: return SCS900Strings.Item_RotationType_TravelDirection;
                    case MapRotationTypes.rot_upstation: return SCS900Strings.Item_RotationType_UpStation;
                    case MapRotationTypes.rot_downstation: return SCS900Strings.Item_RotationType_DownStation;
                    case MapRotationTypes.rot_followalignment: return SCS900Strings.Item_RotationType_FollowAlign;
                    default: return SCS900Strings.Value_N_A;
                }
            }
        }

        public partial class StakeoutGuideObjectType : NLEnumFormatWrapper<StakeoutGuideTypes>
        {
            /// <summary>
            /// Holds one wrapper for each of the three named StakeoutGuideTypes values, in
            /// declaration order.
            /// </summary>
            public static StakeoutGuideObjectType[] StakeoutGuideObjectTypes = new StakeoutGuideObjectType[] {
                 new StakeoutGuideObjectType(StakeoutGuideTypes.Hide),
                 new StakeoutGuideObjectType(StakeoutGuideTypes.NorthOrientation),
                 new StakeoutGuideObjectType(StakeoutGuideTypes.ApproachOrientation)
                };

            public StakeoutGuideObjectType(StakeoutGuideTypes value) : base(value)
            {
            }

            protected override NLSmartString GetName(StakeoutGuideTypes value)
            {
                switch (value)
                {
                    case StakeoutGuideTypes.Hide: return SCS900Strings.Lbl_Hide;
                    case StakeoutGuideTypes.NorthOrientation: return SCS900Strings.Lbl_NorthInstrumentOrientation;
                    case StakeoutGuideTypes.ApproachOrientation: return SCS900Strings.Lbl_ApproachOrientation;
                    default: return SCS900Strings.Value_N_A;
                }
            }
        }

        /// <summary>
        /// The constructor registers its data types with string literals equal to
        /// MAP_ALIGNMENT_DATA and MAP_OBJECT_DATA rather than with these constants, so changing a
        /// constant's text does not change those registrations.
        /// </summary>
        public const String MAP_OBJECT_DATA = "MapObjectData";
        public const String MAP_ALIGNMENT_DATA = "MapAlignmentData";
        public const String LAYER_VISIBILITY_SETTINGS = "LayerVisibility";
        public const String CUT_FILL_PRECISION = "CutFillPrecision";
        /// <summary>
        /// Lists four rotation types; rot_followalignment has a name in GetName but is not part of
        /// this array.
        /// </summary>
        public static RotationObjectType[] m_rotationTypes = new RotationObjectType[] { new RotationObjectType(MapRotationTypes.rot_static)
                                                                                        , new RotationObjectType(MapRotationTypes.rot_traveldir)
                                                                                        , new RotationObjectType(MapRotationTypes.rot_upstation)
                                                                                        , new RotationObjectType(MapRotationTypes.rot_downstation)
                                                                                       };
        /// <summary>
        /// Both ArgSettings carry the same tag but wrap different sources: site settings here,
        /// WOSettings on the next line.
        /// </summary>
        static ArgSettings m_settingsMeasurement = new ArgSettings(new ISettings[] { SiteSettings.Instance }, SCS900Strings.Tag_Workflow_MeasurementSetting);
        /// <summary>
        /// MapRotationType is the only parameter stored through this WOSettings-backed group.
        /// </summary>
        static ArgSettings m_settingsView = new ArgSettings(new ISettings[] { WOSettings.Instance }, SCS900Strings.Tag_Workflow_MeasurementSetting);

        public static BoolParam ShowPointName = new BoolParam("ShowPointName", m_settingsMeasurement, false);
        public static BoolParam ShowPointCode = new BoolParam("ShowPointCode", m_settingsMeasurement, false);
        public static BoolParam ShowPointElev = new BoolParam("ShowPointElev", m_settingsMeasurement, false);
        public static BoolParam ShowPointCF = new BoolParam("ShowPointCF", m_settingsMeasurement, false);
        /// <summary>
        /// ShowGrid through ShowCutFillSurfaceGrid pass no default, so their initial value comes
        /// from BoolParam's own overload.
        /// </summary>
        public static BoolParam ShowGrid = new BoolParam("ShowGrid",m_settingsMeasurement);
        public static BoolParam ShowCutFillGrid = new BoolParam("ShowCutFillGrid",m_settingsMeasurement);
        public static BoolParam ShowElevGrid = new BoolParam("ShowElevGrid", m_settingsMeasurement);
        public static BoolParam ShowCutFillSurfaceGrid = new BoolParam("ShowCutFillSurfaceGrid",m_settingsMeasurement);
        public static BoolParam ShowGuideArrow = new BoolParam("ShowGuideArrow", m_settingsMeasurement, true);
        public static BoolParam ShowControlPts = new BoolParam("ShowControlPts", m_settingsMeasurement, true);

        public static BoolParam ShowSiteMap = new BoolParam("ShowSiteMap", m_settingsMeasurement, true);
        public static BoolParam ShowMeasuredSurface = new BoolParam("ShowMeasuredSurface", m_settingsMeasurement, true);
        public static BoolParam ShowMeasuredFeature = new BoolParam("ShowMeasuredFeature", m_settingsMeasurement, true);

        public static BoolParam ShowStakeoutPts = new BoolParam("ShowStakeoutPts", m_settingsMeasurement, true);
        public static BoolParam ShowStakeoutFlags = new BoolParam("ShowStakeoutFlags", m_settingsMeasurement, true);
        public static BoolParam ShowDesignMap = new BoolParam("ShowDesignMap", m_settingsMeasurement, true);
        public static BoolParam ShowDesignContours = new BoolParam("ShowDesignContours", m_settingsMeasurement, false);
        /// <summary>
        /// Contour interval values are formatted with the elevation formatter, so they display in
        /// elevation units and precision.
        /// </summary>
        public static DoubleParam IntervalDesignContours = new DoubleParam("IntervalDesignContours", m_settingsMeasurement,
            Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_ELEVATION));
        public static BoolParam ShowRoadway = new BoolParam("ShowRoadway", m_settingsMeasurement, true);
        public static BoolParam ShowCrossSectionLine = new BoolParam("ShowCrossSectionLine", m_settingsMeasurement, false);
        public static BoolParam ShowCrossSectionSlope = new BoolParam("ShowCrossSectionSlope", m_settingsMeasurement, false);
        public static StringParam LayerVisibilitySettingOnDesign = new StringParam("LayerVisibilitySettingOnDesign", m_settingsMeasurement, "");        

        public static BoolParam ShowLightBar = new BoolParam("ShowLightBar", m_settingsMeasurement, true);
        public static BoolParam PlayLightBar = new BoolParam("PlayLightBar", m_settingsMeasurement, true);
        public static BoolParam ShowEbubble = new BoolParam("ShowEbubble", m_settingsMeasurement, true);

        public static BoolParam ShowCheckPts = new BoolParam("ShowCheckPts", m_settingsMeasurement, true);
        public static BoolParam ShowCheckFlags = new BoolParam("ShowCheckFlags", m_settingsMeasurement, true);
        /// <summary>
        /// Unlike the other view options, the rotation choice is stored as an int in the WOSettings
        /// group; the stakeout guide type below is stored in the site group with default 1.
        /// </summary>
        public static IntParam MapRotationType = new IntParam("MapRotationType", m_settingsView, 0);
        public static IntParam StakeoutGuideType = new IntParam("StakeoutGuideType", m_settingsMeasurement, 1);

        /// <summary>
        /// Settings group for the dynamic per-layer parameters; LoadDynamicParams also uses it to
        /// decide whether a settings object concerns layer visibility.
        /// </summary>
        static ArgSettings m_settingsLayerVisSetting = new ArgSettings(new ISettings[] { WOSettings.Instance }, SCS900Strings.Tag_WO);
        /// <summary>
        /// Maps a layer name to its visibility parameter. It is static and is cleared and refilled
        /// on each LoadDynamicParams call that passes the settings check.
        /// </summary>
        public static Dictionary<String, BoolParam> ShowLayers = new Dictionary<string, BoolParam>();
        /// <summary>
        /// These two parameters are created with null instead of an ArgSettings group, unlike the
        /// other parameters here.
        /// </summary>
        public static StringParam CVMap_LastComputedDesignName = new StringParam("CVMap_LastComputedDesignName", null, "");
        public static BoolParam CVMap_NeedUpdateElevation = new BoolParam("CVMap_NeedUpdateElevation", null, true);
        /// <summary>
        /// Its name matches the CUT_FILL_PRECISION constant; the default is 2.
        /// </summary>
        public static IntParam CutFillPrecision = new IntParam("CutFillPrecision", m_settingsMeasurement, 2);
        
        /// <summary>
        /// Stays null until SetGetLayerNamesMethod is called; while null, LoadDynamicParams yields
        /// an empty list.
        /// </summary>
        static GetLayerNamesMethod m_getLayerNamesMethod = null;

        /// <summary>
        /// Each static option is added here, plus the shared GridSize from
        /// MeasurementSettingBaseArgs. The per-layer parameters are not added here; they are added
        /// only in LoadDynamicParams.
        /// </summary>
        public MapOptionArgs()
        {
            AddParam(ShowPointName);
            AddParam(ShowPointCode);
            AddParam(ShowPointElev);
            AddParam(ShowPointCF);
            AddParam(ShowGrid);
            AddParam(MeasurementSettingBaseArgs.GridSize);
            AddParam(ShowCutFillGrid);
            AddParam(ShowElevGrid);
            AddParam(ShowCutFillSurfaceGrid);
            AddParam(ShowGuideArrow);
            AddParam(ShowControlPts);

            AddParam(ShowSiteMap);
            AddParam(ShowMeasuredSurface);
            AddParam(ShowMeasuredFeature);

            AddParam(ShowStakeoutPts);
            AddParam(ShowStakeoutFlags);
            AddParam(ShowDesignMap);
            AddParam(ShowDesignContours);
            AddParam(IntervalDesignContours);
            AddParam(ShowRoadway);
            AddParam(ShowCrossSectionLine);
            AddParam(ShowCrossSectionSlope);
            AddParam(MapRotationType);
            AddParam(StakeoutGuideType);
            AddParam(LayerVisibilitySettingOnDesign);

            AddParam(ShowLightBar);
            AddParam(PlayLightBar);
            AddParam(CVMap_LastComputedDesignName);
            AddParam(CVMap_NeedUpdateElevation);
            AddParam(ShowEbubble);

            AddParam(ShowCheckPts);
            AddParam(ShowCheckFlags);
            AddParam(CutFillPrecision);

            AddDataType("MapAlignmentData", typeof(IGCAlignmentBasedMap));
            AddDataType("MapObjectData", typeof(IGCAlignment));
        }

        /// <summary>
        /// Because the field is static, the new callback applies to every instance from their next
        /// LoadDynamicParams call on.
        /// </summary>
        public static void SetGetLayerNamesMethod(GetLayerNamesMethod getLayerNamesMethod)
        {
            m_getLayerNamesMethod = getLayerNamesMethod;
        }

        protected override List<Param> LoadDynamicParams(Settings.Settings settings)
        {
            // Returns null, not an empty list, when the given settings are not part of the
            // layer-visibility group. A caller can therefore tell "not applicable" apart from "no
            // layers".
            if (m_settingsLayerVisSetting.ContainsSettings(settings) == false)
                return null;

            List<Param> paramList = new List<Param>();

            // Unregisters the layer parameters from the previous load. Without this, stale layers
            // would stay registered after the dictionary is cleared.
            foreach (var layName in ShowLayers.Keys)
            {
                var param = ShowLayers[layName];
                RemoveParam(param);
            }
            // The clear runs after the loop, because changing the dictionary while enumerating its
            // keys would throw InvalidOperationException.
            ShowLayers.Clear();

            if (m_getLayerNamesMethod != null)
            {
                // The returned list must not be null, since Count is read at once. A repeated
                // layer name makes Dictionary.Add throw ArgumentException.
                List<String> lays = m_getLayerNamesMethod();
                for (int i = 0; i < lays.Count; i++)
                {
                    // The parameter name is prefixed with the layer name, so layer "Roads" becomes
                    // "ShowLayerRoads". New layers start visible.
                    var param = new BoolParam("ShowLayer" + lays[i], m_settingsLayerVisSetting, true);
                    ShowLayers.Add(lays[i], param);
                    AddParam(param);
                    paramList.Add(param);
                }
            }

            // Contains only the layer parameters created in this call, in the order the callback
            // returned the names.
            return paramList;
        }
    }
}
