/*
 * Kinds of control code read from an FXL file, with explicit values 0 to 9. They cover start, end,
 * joining, no join, closing and arcs, and UNKNOWN comes last.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    //! Control code type enum
    public enum FXLFILE_CONTROLCODETYPE
    {
        FXL_CONTROLCODE_START = 0,
        FXL_CONTROLCODE_END = 1,
        FXL_CONTROLCODE_JOINTOPOINT = 2,
        FXL_CONTROLCODE_NOJOIN = 3,
        FXL_CONTROLCODE_CLOSE = 4,
        FXL_CONTROLCODE_STARTARC = 5,
        FXL_CONTROLCODE_ENDARC = 6,
        FXL_CONTROLCODE_NEWARC = 7,
        FXL_CONTROLCODE_ENDONARC = 8,
        FXL_CONTROLCODE_UNKNOWN = 9
    }
}
