using System;
using Brimeto.TELMELIX.Framework.Data;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;
using Brimeto.TELMELIX.Resources;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
	/// <summary>
	/// Arguments that are specific to the new Import wizard.
	/// </summary>
	public class ImportPointsWorkflowArgs : BaseWorkflowArgs
	{
        /// <summary>
        /// Workflow argument for the name of the style guide to use for import.
        /// </summary>
        public const String STYLE_GUIDE_SETTINGS = "StyleGuideSettings";

        /// <summary>
        /// Workflow argument for the name of the Style Guide manager
        /// </summary>
        public const String STYLE_GUIDE_MANAGER = "StyleGuideManager";

        /// <summary>
        /// Workflow argument for the name of the file we are importing from.
        /// </summary>
        public const String IMPORT_FILE_PATH = "ImportFilePath";

        /// <summary>
        /// Workflow argument for determining if the user is currently editing a 
        /// styleguide
        /// </summary>
        public const String IS_EDITING_STYLE_GUIDE = "IsEditingStyleGuide";

        /// <summary>
        /// Workflow argument for if the user is currently editing a style 
        /// guide design
        /// </summary>
        public const String IS_EDITING_STYLE_GUIDE_DESIGN = "IsEditingStyleGuideDesign";

        /// <summary>
        /// Workflow argument for the name of the currently selected style 
        /// guide.
        /// </summary>
        public const String SELECTED_STYLE_GUIDE = "SelectedStyleGuide";

        /// <summary>
        ///  Workflow argument for the imported styleguide
        /// </summary>
        public const String IMPORTED_STYLE_GUIDE = "ImportedStyleGuide";

        /// <summary>
        /// Workflow Argument for recording if there are unsaved edits to the 
        /// style guide designer model.
        /// </summary>
        public const String UNSAVED_CHANGES = "UnsavedChanges";

        private static ArgSettings s_settings = new ArgSettings(new ISettings[] { 
                                                                                    SiteSettings.Instance
                                                                                }, "importpoints");

        #region public workflow argument params
        /// <summary>
        /// String Parameter for the Name of the Import File.
        /// </summary>
        public static StringParam ImportFilePath = new StringParam(IMPORT_FILE_PATH, null, "");

        /// <summary>
        /// Bool Parameter for if the User is viewing the Style Guide Manager
        /// </summary>
        public static BoolParam IsEditingStyleGuide = new BoolParam(IS_EDITING_STYLE_GUIDE, null, false);

        /// <summary>
        /// Bool Parameter for if the User is viewing the Style Guide Editor
        /// </summary>
        public static BoolParam IsEditingStyleGuideDesign = new BoolParam(IS_EDITING_STYLE_GUIDE_DESIGN, null, false);

        /// <summary>
        /// The Style Guide settings that should be used in the import
        /// </summary>
        public static StringParam SelectedStyleGuideName = new StringParam(SELECTED_STYLE_GUIDE, s_settings, SCS900Strings.Item_SCS900Default.ToUSEnglish());

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public ImportPointsWorkflowArgs()
        {
            AddDataType(IMPORTED_STYLE_GUIDE, typeof(StyleGuide));
            AddDataType(STYLE_GUIDE_MANAGER, typeof(IStyleGuideManager));
            AddDataType(UNSAVED_CHANGES, typeof(bool));
            AddParam(SelectedStyleGuideName);
            AddParam(IsEditingStyleGuide);
            AddParam(ImportFilePath);
            AddParam(IsEditingStyleGuideDesign);
        }
	}
}
