/*
 * Declares the arguments for saving a surface: four boolean options bound to a shared settings
 * group named SaveSurface, a design-name string parameter, and two boundary data slots. The
 * parameters are static, so every instance registers the same parameter objects through AddParam,
 * while AddDataType declares the keyed data slots.
 */
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;


namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class SaveSurfaceWorkflowArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// Static field initializers run in textual order, so this field must stay above the
        /// BoolParam fields that use it; below them they would receive null.
        /// </summary>
        private static ArgSettings arg_SaveSurfaceSettings = new ArgSettings(new ISettings[] { WOSettings.Instance }, "SaveSurface");
        /// <summary>
        /// Built with null instead of arg_SaveSurfaceSettings, unlike the boolean parameters.
        /// </summary>
        public static StringParam LastDesignName = new StringParam("LastDesignName", null, "");
        public static BoolParam LastMergeSurface = new BoolParam("LastMergeSurface", arg_SaveSurfaceSettings, false);
        public static BoolParam LastSaveLinework = new BoolParam("LastSaveLinework", arg_SaveSurfaceSettings, false);
        public static BoolParam LastCopyDesign = new BoolParam("LastCopyDesign", arg_SaveSurfaceSettings, false);
        public static BoolParam LastUseTTM = new BoolParam("LastUseTTM", arg_SaveSurfaceSettings, false);

        public const string SelectedVolumeBoundaries = "SelectedVolumeBoundaries";
        public const string SelectedOuterBoundary = "SelectedOuterBoundary";

        public SaveSurfaceWorkflowArgs()
        {
            AddParam(LastDesignName);
            AddParam(LastMergeSurface);
            AddParam(LastSaveLinework);
            AddParam(LastCopyDesign);
            AddParam(LastUseTTM);

            // The outer boundary slot takes a single polyline, while the volume boundaries slot
            // takes a list.
            AddDataType(SelectedOuterBoundary, typeof(IGCPolyline));
            AddDataType(SelectedVolumeBoundaries, typeof(List<IGCPolyline>));
        }
    }
}
