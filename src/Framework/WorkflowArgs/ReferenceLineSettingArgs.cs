/*
 * Declares a workflow argument set with two reference line values, a signed start station and a
 * horizontal offset, both defaulting to 0 and kept under the ReferenceLine group of the WOSettings
 * store; the constructor registers both so each instance carries them.
 */
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Framework.Converter;


namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class ReferenceLineSettingArgs : BaseWorkflowArgs
    {
        private const string REF_LINE = "ReferenceLine";
        private static ArgSettings referenceLineSettings = new ArgSettings(new ISettings[] { WOSettings.Instance }, "ReferenceLine");
        /// <summary>
        /// The same key names appear in StakeoutSettingArgs, but there they are bound to the
        /// SiteSettings store under the Stakeout group instead.
        /// </summary>
        public static DoubleParam LineStartStation = new DoubleParam("LineStartStation", referenceLineSettings, 0,
                                                                                     Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_SIGNED_DISTANCE));
        public static DoubleParam LineHOffset = new DoubleParam("LineHOffset", referenceLineSettings,
                                                        0, Formatters.Instance.GetDoubleFormatter(DoubleFormatTypes.DFT_HORIZONTAL_DISTANCE));

        public ReferenceLineSettingArgs()
        {
            AddParam(LineStartStation);
            AddParam(LineHOffset);
        }
    }
}
