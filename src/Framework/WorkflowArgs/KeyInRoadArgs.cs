/*
 * Declares the parameters and data slots for a workflow that keys in a road. These are a road
 * name, two Roads settings for Hal segment entry and Val parabola method, an overwrite flag,
 * internal Hal and Val element tables and a road builder, plus road context and Hal location
 * inputs. A static constructor builds the shared parameters once, before any instance exists. Each
 * instance then registers those same objects together with its typed data slots.
 */
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.UI;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    /// <summary>
    /// Determine road data and save road data from an external road editor.
    /// </summary>
    public class KeyInRoadArgs : BaseWorkflowArgs
    {
        public const string HalPOB               = "HalPOB";
        public const string HalDataTable         = "HalDataTable";
        public const string ValDataTable         = "ValDataTable";
        public const string KeyInRoadBuilder     = "KeyInRoadBuilder";
        /// <summary>
        /// Name of an input field with the value of a roadContextObject instance.
        /// If this path contains data, it specifies the context for the road editor workflow.
        /// </summary>
        public const string RoadContext          = "RoadContextObject";

        /// <summary>
        /// Assigned in the static constructor before the two settings-backed parameters are created
        /// from it.
        /// </summary>
        static ArgSettings  m_Settings    = null;

        static KeyInRoadArgs()
        {
            ISettings[] settingsArray = new ISettings[1];

            settingsArray[0] = WOSettings.Instance;
            
            m_Settings = new ArgSettings(settingsArray, "Roads");
            // RoadName and OverwriteFlag get a null settings argument, unlike the two method
            // parameters, which use the WOSettings-based Roads settings.
            RoadName              = new StringParam("RoadName", null);
            HalSegmentEntryMethod = new IntParam("HalSegmentEntryMethod", m_Settings, 1);
            ValSymParabolaMethod  = new IntParam("ValSymParabolaMethod",  m_Settings, 4);
            OverwriteFlag         = new BoolParam("OverwriteFlag", null);
        }

        public KeyInRoadArgs()
        {
            AddParam(RoadName);
            AddParam(HalSegmentEntryMethod);
            AddParam(ValSymParabolaMethod);
            AddParam(OverwriteFlag);

            // The key constants above name each slot, so callers must use the same strings when
            // they set or read the data.
            AddInternalDataType(HalDataTable, typeof(IElementTable<IHalElement>));

            AddInternalDataType(ValDataTable, typeof(IElementTable<IValElement>));

            AddInternalDataType(KeyInRoadBuilder, typeof(IKeyInRoadBuilder));

            // RoadContext and HalPOB are the only slots added through AddDataType rather than
            // AddInternalDataType.
            AddDataType(RoadContext,        typeof(IRoadContext));
            AddDataType(HalPOB,             typeof(NLLocation));
        }

        public static StringParam RoadName;
        public static IntParam    HalSegmentEntryMethod;
        public static IntParam    ValSymParabolaMethod;
        public static BoolParam   OverwriteFlag;
    }
}
