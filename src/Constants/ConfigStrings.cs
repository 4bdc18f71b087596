namespace Brimeto.TELMELIX.Constants
{
    /// <summary>
    /// Names of the folders and files that make up a work order on disk.
    /// </summary>
    public static class ConfigStrings
    {
        /// <summary>Sub-folder of a site folder that holds its work orders (put in front of the work order name).</summary>
        public const string WORKORDER_FOLDER = "WorkOrders/";

        /// <summary>Put after the work order name to make its folder name. Empty, so that the folder
        /// &lt;name&gt; stands beside its settings file &lt;name&gt;.xml, as sites and projects do.</summary>
        public const string WORKORDER_EXTENSION = "";

        /// <summary>Extension of a work order settings file.</summary>
        public const string XML_SETTING_FILE_EXTENSION = ".xml";

        /// <summary>Sub-folder of a work order folder for exported files.</summary>
        public const string WO_OUTPUTFOLDER = "Output";

        /// <summary>Sub-folder of a work order folder for photos and other media.</summary>
        public const string MEDIAFOLDER = "Media";

        /// <summary>Search pattern for photos with the .jpg extension.</summary>
        public const string IMAGE_FILE_BACKGROUND_SEARCH_FILTER = "*.jpg";

        /// <summary>Search pattern for photos with the .jpeg extension.</summary>
        public const string IMAGE_FILE_BACKGROUND_SEARCH_FILTER_JPEG = "*.jpeg";
    }
}
