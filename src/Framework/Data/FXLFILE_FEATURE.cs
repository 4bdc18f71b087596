namespace Brimeto.TELMELIX.Framework.Data
{
    //! Types of features that can appear in an .FXL file.
    public enum FXLFILE_FEATURE
    {
        /// <summary>
        /// The explicit values must stay stable.
        /// </summary>
        FXL_FEATURE_POINT = 0,
        FXL_FEATURE_LINE = 1,
        FXL_FEATURE_CONTROLCODE = 2,
        FXL_FEATURE_UNKNOWN = 3
    }
}
