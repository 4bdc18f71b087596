/*
 * Holds one process-wide tick value that StartNewTickCount replaces with
 * NLHelpers.SafeGetTickCount(); the private constructor leaves only the static members usable.
 */
using Brimeto.Notelib;
 
namespace Brimeto.TELMELIX.Framework.Utilities
{
    public class SimpleTimeLogger
    {
        static uint muiTickCount=0;

        private SimpleTimeLogger()
        {
            
        }

        public static void StartNewTickCount()
        {
            muiTickCount = NLHelpers.SafeGetTickCount();
        }

        public static void PrintTickCount(string str)
        {
        }


    }
    
}
