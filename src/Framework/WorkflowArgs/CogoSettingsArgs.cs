namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    using System.Collections.Generic;

    using Brimeto.Notelib;
    using Brimeto.TELMELIX.Framework.Data;
    using Brimeto.TELMELIX.Framework.Model;
    using Brimeto.TELMELIX.Framework.Utilities;
    using Brimeto.TELMELIX.Framework.Workflow;

    /// <summary>
    /// The arguments required by the Cogo form.
    /// </summary>
    public class CogoSettingsArgs : BaseWorkflowArgs
    {
        #region Member Properties
        /// <summary>
        /// The Type of selected object.
        /// </summary>
        public const string CurrentSelectedObjType = @"CurrentSelectedObjType";

        /// <summary>
        /// The Currently selected object.
        /// </summary>
        public const string CurrentSelectedObj = @"CurrentSelectedObj";

        /// <summary>
        /// The Data Model used by the active COGO point chooser.
        /// </summary>
        public const string CurrentDataModel = @"LastDataModel";

        /// <summary>
        /// The Template Editor
        /// </summary>
        public const string CurrentTemplateEditor = @"LastTemplateEditor";

        /// <summary>
        /// The Icon list used for the event bitmaps.
        /// </summary>
        public const string IconList = @"IconList";

        /// <summary>
        /// Indicate the road model have modified
        /// </summary>
        public const string RoadModified = @"RoadModified";

        /// <summary>
        /// Gets the current, temp template TTM file used for the 3D.
        /// </summary>
        public const string CurrentTempTTMFileFor3D = @"CurrentTempTTMFileFor3D";

        /// <summary>
        /// Gets the list of view3D map objects that need to be displayed in the view 
        /// </summary>
        public const string View3DMapObjects = @"View3DMapObjects";

        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the CogoSettingsArgs class.
        /// </summary>
        public CogoSettingsArgs()
        {
            AddDataType(CurrentSelectedObjType, typeof(SelectedObjType));
            AddDataType(CurrentSelectedObj, typeof(object));
            AddDataType(CurrentDataModel, typeof(ICogoModel));
            AddDataType(CurrentTemplateEditor, typeof(IKeyInRoadTemplateEditor));
            AddDataType(RoadModified, typeof(bool));
            AddDataType(CurrentTempTTMFileFor3D, typeof(string));
            AddDataType(View3DMapObjects, typeof(List<View3D_MapObject>));
            AddInternalDataType(IconList, typeof(EntryItemList<NLSmartBitmap>));
        }

        #endregion

        #region Enumerations

        /// <summary>
        /// Type to indicate the Type of the item.
        /// </summary>
        public enum SelectedObjType
        {
            /// <summary>
            ///  When no data.
            /// </summary>
            None = 0,

            /// <summary>
            /// When selected item is measured Line.
            /// </summary>
            MeasuredLine = 1,

            /// <summary>
            /// When selected item is Staking Point Line.
            /// </summary>
            StakingPoint = 2,

            /// <summary>
            /// When selected item is Staking Line.
            /// </summary>
            StakingLine = 3
        }

        #endregion
    }
}
