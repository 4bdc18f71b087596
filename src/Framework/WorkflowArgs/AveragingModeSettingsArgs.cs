/*
 * Declares the parameter set for the averaging-mode workflow step as static params that all
 * instances share. The static constructor builds them once. Tolerances and manual readings are
 * bound to an ArgSettings over the site settings layer and get fixed defaults. The averaged
 * values, standard deviations, errors and tolerance flag are created without settings. Each new
 * instance then registers these params, some params owned by TsSetupArgs, and three typed data
 * keys with its base class.
 */
using System;
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Resources.Strings;
using Brimeto.TELMELIX.Framework.Converter;
using Brimeto.TELMELIX.Framework.Position;
using Brimeto.TELMELIX.Framework.Settings;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class AveragingModeSettingsArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Built once by the static constructor over the site settings layer; every param below
        /// that has a default is tied to it.
        /// </summary>
        static ArgSettings settings;
        // Key strings for the caller to use to retrieve measurement data from the TS Data Queue
        public const string AngleOnlyShot = "AngleOnlyShot";
        public const string ShotData = "ShotData";
        public const string RepetitionShotList = "RepShotList";

        // the arguments that get passed back as out-arguments
        public static IntParam AveragingModeMeasurementSets;
        public static DoubleParam AveragingModeAngleTolerance;
        public static DoubleParam CTCT_AveragingModeAngleTolerance;
        public static DoubleParam AveragingModeDistanceTolerance;
        public static BoolParam AveragingModeUseAutolock;
        public static DoubleParam LastManualHAF1;
        public static DoubleParam LastManualVAF1;
        public static DoubleParam LastManualSDF1;
        public static DoubleParam LastManualHAF2;
        public static DoubleParam LastManualVAF2;
        public static DoubleParam LastManualSDF2;
        /// <summary>
        /// Result params are created with no ArgSettings and no default, so no value is read from
        /// or stored in settings through them.
        /// </summary>
        public static DoubleParam AveragedHA;
        public static DoubleParam AveragedVA;
        public static DoubleParam AveragedSD;
        public static DoubleParam StdDevHA;
        public static DoubleParam StdDevVA;
        public static DoubleParam StdDevSD;
        public static DoubleParam HorzError;
        public static DoubleParam VertError;
        public static BoolParam InTolerance;
        public static IntParam DRAveragingModeMeasurementSets;
        public static DoubleParam DRAveragingModeAngleTolerance;
        public static DoubleParam DRAveragingModeDistanceTolerance;

        /// <summary>
        /// C# runs the static constructor before the first instance is created, so every static
        /// param is already built when AddParam is called here.
        /// </summary>
        public AveragingModeSettingsArgs()
            : base()
        {

            AddParam(AveragingModeMeasurementSets);
            AddParam(AveragingModeAngleTolerance);
            AddParam(AveragingModeDistanceTolerance);
            AddParam(AveragingModeUseAutolock);
            //Distance Ranging
            AddParam(DRAveragingModeMeasurementSets);
            AddParam(DRAveragingModeAngleTolerance);
            AddParam(DRAveragingModeDistanceTolerance);
            AddParam(LastManualHAF1);
            AddParam(LastManualVAF1);
            AddParam(LastManualSDF1);
            AddParam(LastManualHAF2);
            AddParam(LastManualVAF2);
            AddParam(LastManualSDF2);
            AddParam(AveragedHA);
            AddParam(AveragedVA);
            AddParam(AveragedSD);
            AddParam(StdDevHA);
            AddParam(StdDevVA);
            AddParam(StdDevSD);
            AddParam(HorzError);
            AddParam(VertError);
            AddParam(InTolerance);
            // These are the same static param objects that TsSetupArgs declares, not copies.
            AddParam(TsSetupArgs.LastAveragingModeHt);
            AddParam(TsSetupArgs.LastDRAveragingOffset);
            AddParam(TsSetupArgs.LastDRTargetHt);
            AddParam(TsSetupArgs.LastDrMaxDist);
            AddParam(TsSetupArgs.LastDrMinDist);
            AddParam(TsSetupArgs.LastDrStdDev);
            AddParam(TsSetupArgs.UseWeakSignal);
            // Extra Datatypes available:
            AddDataType(AngleOnlyShot, typeof(bool));
            // Each key is paired with the type its queued value has: ShotData with one TSShotData,
            // RepetitionShotList with a list of TsRepShotData.
            AddDataType(ShotData, typeof(TSShotData));
            AddDataType(RepetitionShotList, typeof(List<TsRepShotData>));
        }

        static AveragingModeSettingsArgs()
        {
            // There is a single layer, so these settings are resolved against SiteSettings only.
            ISettings[] theSettingLayers = new ISettings[] { SiteSettings.Instance };

            settings = new ArgSettings(theSettingLayers, Language.WORKFLOW_PARAM_AVERAGEMODESETUP);

            // The default is 3 measurement sets; the DR counterpart further down uses the same
            // default.
            AveragingModeMeasurementSets = new IntParam(Language.WORKFLOW_PARAM_AVERAGEMODEMEASUREMENTSETS,
                      settings, 3);

            AveragingModeAngleTolerance = new DoubleParam(Language.WORKFLOW_PARAM_AVERAGEMODEANGLETOLERANCE,
                        settings, 2.42406840554768e-05, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HA));

            CTCT_AveragingModeAngleTolerance = new DoubleParam(Language.WORKFLOW_PARAM_AVERAGEMODEANGLETOLERANCE,
                        settings, 9.69627362219072e-05, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HA));

            AveragingModeDistanceTolerance = new DoubleParam(Language.WORKFLOW_PARAM_AVERAGEMODEDISTTOLERANCE,
                        settings, 0.025, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));

            AveragingModeUseAutolock = new BoolParam(Language.WORKFLOW_PARAM_USEAUTOLOCK,
                        settings, false);

            // The F1 defaults are HA 0, VA pi/2 and SD 10.0, and the F2 defaults are HA pi, VA
            // 3*pi/2 and SD 10.0, so each F2 angle default is the F1 one plus pi.
            LastManualHAF1 = new DoubleParam(Language.WORKFLOW_PARAM_LASTMANUALHAF1,
                        settings, 0.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HA));

            LastManualVAF1 = new DoubleParam(Language.WORKFLOW_PARAM_LASTMANUALVAF1,
                        settings, Math.PI / 2, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VA));

            LastManualSDF1 = new DoubleParam(Language.WORKFLOW_PARAM_LASTMANUALSDF1,
                        settings, 10.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));

            LastManualHAF2 = new DoubleParam(Language.WORKFLOW_PARAM_LASTMANUALHAF2,
                        settings, Math.PI, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HA));

            LastManualVAF2 = new DoubleParam(Language.WORKFLOW_PARAM_LASTMANUALVAF2,
                        settings, (Math.PI / 2 * 3), Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_VA));

            LastManualSDF2 = new DoubleParam(Language.WORKFLOW_PARAM_LASTMANUALSDF2,
                        settings, 10.0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));

            // The cast fixes which constructor overload receives the null, giving this param no
            // settings store.
            AveragedHA = new DoubleParam(Language.WORKFLOW_PARAM_AVERAGEDHA,
                        (ArgSettings)null);

            AveragedVA = new DoubleParam(Language.WORKFLOW_PARAM_AVERAGEDVA,
                        (ArgSettings)null);

            AveragedSD = new DoubleParam(Language.WORKFLOW_PARAM_AVERAGEDSD,
                        (ArgSettings)null);

            StdDevHA = new DoubleParam(Language.WORKFLOW_PARAM_STDDEVHA,
                        (ArgSettings)null);

            StdDevVA = new DoubleParam(Language.WORKFLOW_PARAM_STDDEVVA,
                        (ArgSettings)null);

            StdDevSD = new DoubleParam(Language.WORKFLOW_PARAM_STDDEVSD,
                        (ArgSettings)null);

            HorzError = new DoubleParam(Language.WORKFLOW_PARAM_HORZERROR,
                        (ArgSettings)null);

            VertError = new DoubleParam(Language.WORKFLOW_PARAM_VERTERROR,
                        (ArgSettings)null);

            InTolerance = new BoolParam(Language.WORKFLOW_PARAM_INTOLERANCE,
                        (ArgSettings)null);

            // The DR params are keyed by TotalStationSettingKeys instead of Language strings. They
            // reuse the plain averaging defaults: 3 sets, the same angle tolerance and 0.025
            // distance.
            DRAveragingModeMeasurementSets = new IntParam(TotalStationSettingKeys.DRAveragingModeMeasurementSets, settings, 3);

            DRAveragingModeAngleTolerance = new DoubleParam(TotalStationSettingKeys.DRAveragingModeAngleTolerance, settings, 2.42406840554768e-05, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HA));

            DRAveragingModeDistanceTolerance = new DoubleParam(TotalStationSettingKeys.DRAveragingModeDistanceTolerance, settings, 0.025, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));
        }
    }
}
