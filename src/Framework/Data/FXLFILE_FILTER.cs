namespace Brimeto.TELMELIX.Framework.Data
{
    //! Control code filter type enum
    public enum FXLFILE_FILTER
    {
        /// <summary>
        /// Selects which codes a filter includes.
        /// </summary>
        FXL_FILTER_ALL = 0,
        FXL_FILTER_GROUP = 1,
        FXL_FILTER_CATEGORY = 2
    }
}
