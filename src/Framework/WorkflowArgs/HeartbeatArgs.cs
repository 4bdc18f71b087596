/*
 * Exposes heartbeat timing settings and an Enabled flag as static params read from the all-sites
 * settings layer. The static constructor creates the params without defaults, and each instance
 * registers them. Three static properties turn the stored second counts into clamped millisecond
 * values. They fall back to fixed defaults when a param has no valid value.
 */
using System;
using Brimeto.Notelib;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Resources.Strings;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class HeartbeatArgs : BaseWorkflowArgs
    {
        public static BoolParam Enabled;
        private static ArgSettings theArgSettings;
        private static IntParam theAutoSyncIntervalArg;
        private static IntParam theErrorBlinkIntervalArg;
        private static IntParam theErrorBlinkDurationArg;
        /// <summary>
        /// These fallbacks are in seconds and apply when the matching param reports IsValid false;
        /// for example, 180 yields an AutoSyncInterval of 180000.
        /// </summary>
        private const int DefaultAutoSyncInterval = 180;
        private const int DefaultErrorBlinkInterval = 10;
        private const int DefaultErrorBlinkDuration = 3;

        public HeartbeatArgs()
            : base()
        {
            AddParam(theAutoSyncIntervalArg);
            AddParam(theErrorBlinkIntervalArg);
            AddParam(theErrorBlinkDurationArg);
            AddParam(Enabled);
        }

        // AutoSync Interval variables
        public static int AutoSyncInterval
        {
            get
            {
                // The upper bound Int32.MaxValue/1000 = 2147483 seconds keeps the millisecond
                // result within int range. A stored 5 is raised to 10 and returns 10000.
                int autoSyncIntervalSeconds = theAutoSyncIntervalArg.IsValid ? theAutoSyncIntervalArg.IntValue : DefaultAutoSyncInterval;
                // Minimum autosync interval is 10 seconds.
                autoSyncIntervalSeconds = NLMath.KeepBetween(autoSyncIntervalSeconds, 10, Int32.MaxValue/1000);
                // Convert to milliseconds
                return NLMath.Seconds2Ms(autoSyncIntervalSeconds);
            }
        }
        // Unit status Error Blink Interval variables
        public static int ErrorBlinkInterval
        {
            get
            {
                // A stored 0 stays 0 and gives a 0 ms interval; a negative value is raised to 0.
                int errorBlinkIntervalSeconds = theErrorBlinkIntervalArg.IsValid ? theErrorBlinkIntervalArg.IntValue : DefaultErrorBlinkInterval;
                // Minimum interval is 0 seconds.
                errorBlinkIntervalSeconds = NLMath.KeepBetween(errorBlinkIntervalSeconds, 0, Int32.MaxValue/1000);
                // Convert to milliseconds
                return NLMath.Seconds2Ms(errorBlinkIntervalSeconds);
            }
        }

        public static int ErrorBlinkDuration
        {
            get
            {
                // A stored 0 or negative value is raised to 1 and returns 1000; the default 3
                // returns 3000.
                int errorBlinkDurationSeconds = theErrorBlinkDurationArg.IsValid ? theErrorBlinkDurationArg.IntValue : DefaultErrorBlinkDuration;
                // Minimum duration is 1 seconds.
                errorBlinkDurationSeconds = NLMath.KeepBetween(errorBlinkDurationSeconds, 1, Int32.MaxValue / 1000);
                // Convert to milliseconds
                return NLMath.Seconds2Ms(errorBlinkDurationSeconds);
            }
        }

        static HeartbeatArgs()
        {
            ISettings[] theSettingLayers = new ISettings[] { AllSiteSettings.Instance };

            theArgSettings = new ArgSettings(theSettingLayers, Language.AUTOHEARTBEAT_WF_HEARTBEATARGS_TITLE);

            // No default is passed here; the properties above supply one themselves when IsValid
            // is false.
            theAutoSyncIntervalArg = new IntParam(Language.AUTOHEARTBEAT_WF_HEARTBEATARGS_PARAM_AUTOSYNCINTERVAL, theArgSettings);

            theErrorBlinkIntervalArg = new IntParam(Language.AUTOHEARTBEAT_WF_HEARTBEATARGS_PARAM_ERRORBLINKINTERVAL, theArgSettings);

            theErrorBlinkDurationArg = new IntParam(Language.AUTOHEARTBEAT_WF_HEARTBEATARGS_PARAM_ERRORBLINKDURATION, theArgSettings);

            Enabled = new BoolParam(Language.AUTOHEARTBEAT_WF_HEARTBEATARGS_PARAM_ENABLED, theArgSettings);
        }
    }
}
