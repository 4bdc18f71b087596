/*
 * Declares the persisted settings used by the atmospheric corrections workflow and exposes them as
 * workflow parameters. A static constructor builds three setting groups and then creates one
 * static parameter for each settings key. The groups share one section name but draw on different
 * settings stores. Every instance constructor registers those same static parameter objects, so
 * all instances share the parameters. It also adds a data slot for an action to run after the
 * workflow.
 */
using System;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;


namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class AtmosphericCorrectionsArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// The three groups differ only in which settings stores they combine: all-site only,
        /// all-site plus site, and site only. The group a parameter is bound to decides which
        /// stores hold its value.
        /// </summary>
        private static ArgSettings s_ATMCorrectionSettings, s_UnitSettings, s_ApplyCorrectionsSettings;

        /// <summary>
        /// Each key constant equals the literal name passed to the matching parameter in the static
        /// constructor, so renaming a key means changing both places to keep them in step.
        /// </summary>
        public const string LAST_PRESSURE = "LastPressure";
        public static DoubleParam LastPressure;
        public const string LAST_TEMPERATURE = "LastTemperature";
        public static DoubleParam LastTemperature;
        public const string LAST_CUSTOM_PPM = "LastCustomPPM";
        public static IntParam LastCustomPPM;
        public const string LAST_CALCULATED_PPM = "LastCalculatedPPM";
        public static IntParam LastCalculatedPPM;
        public const string LAST_IS_CUSTOM_PPM = "LastIsCustomPPM";
        public static BoolParam LastIsCustomPPM;

        public const string READ_FROM_INSTRUMENT = "ReadFromInstrument";
        public static BoolParam PressureReadFromInstrument;

        public const string SHOW_AT_STARTUP = "ShowAtStartUp";
        public static BoolParam ShowCorrectionsAtStartup;

        public const string PRESSURE_UNIT = "PressureUnit";
        public static IntParam PressureUnit;

        public const string TEMPERATURE_UNIT = "TemperatureUnit";
        public static IntParam TemperatureUnit;

        public const string APPLY_CNR_CORRECTION = "ApplyCnRCorrection";
        public static BoolParam ApplyCnRCorrection;

        public const string APPLY_MSL_CORRECTION = "ApplyMSLCorrection";
        public static BoolParam ApplyMSLCorrection;

        public const string APPLY_SCALE_FACTOR = "ApplyScaleFactor";
        public static BoolParam ApplyScaleFactor;

        public const string SCALE_FACTOR = "ScaleFactor";
        public static DoubleParam ScaleFactor;

        public const string CORRECTION_OPTIONS_SET = "CorrectionOptionsSet";
        public static BoolParam CorrectionOptionSet;

        public const string EARTH_RADIUS = "EarthRadius";
        public static DoubleParam EarthRadius;

        public const string RETICLE_ILLUMINATION_PERCENTAGE = "ReticlePercentage";
        public static IntParam ReticlePercentage;

        public const string RAWDATA_OUTPUT_ENABLED = "RawDataOutputEnabled";
        public static BoolParam RawDataOutputEnabled;
        public const string RAWDATA_OUTPUT_MODE = "RawDataOutputMode";
        public static IntParam RawDataOutputMode;
        public const string RAWDATA_OUTPUT_FORMAT = "RawDataOutputFormat";
        public static IntParam RawDataOutputFormat;
        public const string RAWDATA_OUTPUT_COMPORT = "RawDataOutputComPort";
        public static IntParam RawDataOutputComPort;
        public const string RAWDATA_OUTPUT_BAUDRATE = "RawDataOutputBaudrate";
        public static IntParam RawDataOutputBaudRate;

        /// <summary>
        /// This key has no parameter behind it; it only names the Action data slot added by the
        /// instance constructor.
        /// </summary>
        public const string AFTER_WORKFLOW_ACTION = "AfterWorkflowAction";

        /// <summary>
        /// Runs once, before the type is first used, so every static parameter exists before an
        /// instance constructor passes it to AddParam.
        /// </summary>
        static AtmosphericCorrectionsArgs()
        {
            ISettings[] settingsArray = new ISettings[1] { AllSiteSettings.Instance };
            s_ATMCorrectionSettings = new ArgSettings(settingsArray, "AtmosphericCorrectionSettings");

            // Pressure unit and temperature unit are the only parameters bound to this two-store
            // group.
            ISettings[] unitSettingsArray = new ISettings[2] { AllSiteSettings.Instance, SiteSettings.Instance };
            s_UnitSettings = new ArgSettings(unitSettingsArray, "AtmosphericCorrectionSettings");

            ISettings[] siteSettingsArray = new ISettings[1] { SiteSettings.Instance };
            s_ApplyCorrectionsSettings = new ArgSettings(siteSettingsArray, "AtmosphericCorrectionSettings");

            // The last pressure, temperature and PPM values are kept in the all-site group alone.
            LastPressure = new DoubleParam("LastPressure", s_ATMCorrectionSettings, 1015.666);
            LastTemperature = new DoubleParam("LastTemperature", s_ATMCorrectionSettings, 22.222222);
            LastCustomPPM = new IntParam("LastCustomPPM", s_ATMCorrectionSettings, 0);
            LastCalculatedPPM = new IntParam("LastCalculatedPPM", s_ATMCorrectionSettings, 0);
            LastIsCustomPPM = new BoolParam("LastIsCustomPPM", s_ATMCorrectionSettings, false);

            // The key differs from the field name here ("ReadFromInstrument" for
            // PressureReadFromInstrument), and likewise "CorrectionOptionsSet" for
            // CorrectionOptionSet below, so search by the key string when tracing stored values.
            PressureReadFromInstrument = new BoolParam("ReadFromInstrument", s_ATMCorrectionSettings, false);
            ShowCorrectionsAtStartup = new BoolParam("ShowAtStartUp", s_ATMCorrectionSettings, true);
            PressureUnit = new IntParam("PressureUnit", s_UnitSettings, 1);
            TemperatureUnit = new IntParam("TemperatureUnit", s_UnitSettings, 0);

            // The correction switches, scale factor and options-set flag are bound to the
            // site-only group.
            ApplyCnRCorrection = new BoolParam("ApplyCnRCorrection", s_ApplyCorrectionsSettings, true);
            ApplyMSLCorrection = new BoolParam("ApplyMSLCorrection", s_ApplyCorrectionsSettings, false);
            ApplyScaleFactor = new BoolParam("ApplyScaleFactor", s_ApplyCorrectionsSettings, true);
            ScaleFactor = new DoubleParam("ScaleFactor", s_ApplyCorrectionsSettings, 1.0);
            CorrectionOptionSet = new BoolParam("CorrectionOptionsSet", s_ApplyCorrectionsSettings, false);
            // EarthRadius goes to the all-site group, although it is created among the site-only
            // correction settings.
            EarthRadius = new DoubleParam("EarthRadius", s_ATMCorrectionSettings, 6370000.0);

            ReticlePercentage = new IntParam("ReticlePercentage", s_ATMCorrectionSettings, 0);

            // All five raw data output parameters share the site-only group with the correction
            // switches.
            RawDataOutputEnabled = new BoolParam("RawDataOutputEnabled", s_ApplyCorrectionsSettings, false);
            RawDataOutputMode = new IntParam("RawDataOutputMode", s_ApplyCorrectionsSettings, 0);
            RawDataOutputFormat = new IntParam("RawDataOutputFormat", s_ApplyCorrectionsSettings, 0);
            RawDataOutputComPort = new IntParam("RawDataOutputComPort", s_ApplyCorrectionsSettings, 1);
            RawDataOutputBaudRate = new IntParam("RawDataOutputBaudrate", s_ApplyCorrectionsSettings, 38400);
        }

        /// <summary>
        /// Constructor sets all needed parameters and datatypes.
        /// </summary>
        public AtmosphericCorrectionsArgs()
        {
            // Registers every one of the 21 static parameters created in the static constructor,
            // so a new parameter needs an entry in both places.
            AddParam(LastPressure);
            AddParam(LastTemperature);
            AddParam(LastCustomPPM);
            AddParam(LastCalculatedPPM);
            AddParam(LastIsCustomPPM);
            AddParam(PressureReadFromInstrument);
            AddParam(ShowCorrectionsAtStartup);
            AddParam(PressureUnit);
            AddParam(TemperatureUnit);
            AddParam(ApplyCnRCorrection);
            AddParam(ApplyMSLCorrection);
            AddParam(ApplyScaleFactor);
            AddParam(ScaleFactor);
            AddParam(CorrectionOptionSet);
            AddParam(EarthRadius);
            AddParam(ReticlePercentage);

            AddParam(RawDataOutputEnabled);
            AddParam(RawDataOutputMode);
            AddParam(RawDataOutputFormat);
            AddParam(RawDataOutputComPort);
            AddParam(RawDataOutputBaudRate);

            // The after-workflow slot is registered only as a System.Action type; no parameter or
            // setting backs it.
            AddDataType(AFTER_WORKFLOW_ACTION, typeof(Action));
        }
    }
}
