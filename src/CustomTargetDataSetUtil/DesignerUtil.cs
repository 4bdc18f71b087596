/*
 * Tells whether the current process's main module file name ends in DEVENV.EXE; IsDesignTime and
 * IsRunTime run the same check and return opposite results.
 */
namespace CustomTargetDataSetUtil
{
    
    public class DesignerUtil
    {
        public static bool IsDesignTime()
        {
            bool bRetVal = false;
            // Upper-casing first makes the suffix test ignore case, so a path ending in devenv.exe
            // also matches.
            bool endsWith = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName.ToUpper().EndsWith("DEVENV.EXE");
            if (endsWith)
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        public static bool IsRunTime()
        {
            bool bRetVal = false;
            bool endsWith = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName.ToUpper().EndsWith("DEVENV.EXE");
            if (!endsWith)
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        public DesignerUtil() { }

    }
}
