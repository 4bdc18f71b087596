/*
 * Extends the save-object arguments with three bool data slots: point feature, surface feature and
 * show-only-current-type. They are registered after the base constructor has set up every
 * inherited parameter and slot.
 */
using Brimeto.TELMELIX.Resources.Strings;


namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class SetSaveObjectWorkflowArgs : SaveObjectWorkflowArgs
    {
        public const string SET_IS_POINT_FEATURE = "SetIsPointFeature";
        public const string SET_IS_SURFACE_FEATURE = "SetIsSurfaceFeature";
        public const string SET_SHOW_ONLY_CURRENT_TYPE_FEATURE = "SetShowOnlyCurrentType";
        public SetSaveObjectWorkflowArgs()
            : base()
        {
            AddDataType(SET_IS_POINT_FEATURE, typeof(bool));
            AddDataType(SET_IS_SURFACE_FEATURE, typeof(bool));
            AddDataType(SET_SHOW_ONLY_CURRENT_TYPE_FEATURE, typeof(bool));
        }        
    }
}
