/*
 * Integer identifiers for hints about job modification, map panning and design file loading.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public class TaskHints
    {
        public const int JOB_MODIFICATION_START = 1;
        public const int JOB_MODIFICATION_END   = 2;
        public const int MAP_PAN_STARTING       = 3;
        public const int MAP_PAN_STOPED         = 4;
        public const int DESIGN_FILE_LOADED     = 5;
    }
}
