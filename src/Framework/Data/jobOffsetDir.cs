/*
 * Directions are numbered from 0, so Right is 3; unknown is -1.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum jobOffsetDir
    {
        jobOffset_Unknown = -1,
        jobOffset_Forward = 0x00,
        jobOffset_Backward,
        jobOffset_Left,
        jobOffset_Right
    }
}
