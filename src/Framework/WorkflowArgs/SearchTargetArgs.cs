using System;
using Brimeto.TELMELIX.Framework.Settings;
using Brimeto.TELMELIX.Framework.Workflow;

namespace Brimeto.TELMELIX.Framework.WorkflowArgs
{
    public class SearchTargetArgs : BaseWorkflowArgs
    {
        /// <summary>
        /// SearchHorzRange
        /// </summary>
        public const string SEARCH_HORZ_RANGE_PARAMS = "SEARCH_HORZ_RANGE_PARAMS";

        /// <summary>
        /// SearchVertRange
        /// </summary>
        public const string SEARCH_VERT_RANGE_PARAMS = "SEARCH_VERT_RANGE_PARAMS";



        /// <summary>
        /// Common argument settings used by all args defined within this class
        /// </summary>
        static ArgSettings m_DummyArgSettings;
        /// <summary>
        /// SearchTargetHorzRange
        /// </summary>
        public static IntParam SearchHorzRange;

        /// <summary>
        /// SearchTargetVertRange
        /// </summary>
        public static IntParam SearchVertRange;
        /// <summary>
        /// Search Target Time out
        /// </summary>
        public static String SearchTimeOut;

        /// <summary>
        /// SearchTarget Save Settings Only
        /// </summary>
        public static String SaveSettingsOnly;

        public SearchTargetArgs()
        {
            AddParam(SearchHorzRange);
            AddParam(SearchVertRange);
            AddDataType(SearchTimeOut, typeof(int));
            AddDataType(SaveSettingsOnly, typeof(bool));
        }

        static SearchTargetArgs()
        {
            ISettings[] allSettings = new ISettings[] 
			    {
				    AllSiteSettings.Instance
				};

            m_DummyArgSettings = new ArgSettings(allSettings, "DummyName");

            SearchHorzRange = new IntParam("SEARCH_HORZ_RANGE_PARAMS", m_DummyArgSettings, 15);

            SearchVertRange = new IntParam("SEARCH_VERT_RANGE_PARAMS", m_DummyArgSettings, 15);
            SearchTimeOut = "SearchTimeOut";
            SaveSettingsOnly = "SaveSettingsOnly";

        }
    }
}
