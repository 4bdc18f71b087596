/*
 * Face selection: jobTSFace1 is 1, jobTSFace2 is 2, and 0 means unknown.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum jobTSFaceType
    {
        jobTSFace_Unknown = 0,
        jobTSFace1,
        jobTSFace2
    }
}
