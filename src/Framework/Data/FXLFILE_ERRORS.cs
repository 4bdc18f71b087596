/*
 * Result codes for FXL file operations. FXLFILE_NoError comes first, so its implicit value is 0
 * and a default-initialised value reads as no error.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    //! File specific error codes
    public enum FXLFILE_ERRORS
    {
        FXLFILE_NoError,
        FXLFILE_CreationError,
        FXLFILE_FileNotFoundError,
        FXLFILE_OpenError,
        FXLFILE_ReadError,
        FXLFILE_WriteError,
        FXLFILE_NameExistsError,
        FXLFILE_SeekError,
        FXLFILE_SearchError,
        FXLFILE_OutOfMemoryError,
        FXLFILE_VersionError,
        FXLFILE_FormatError,
    }
}
