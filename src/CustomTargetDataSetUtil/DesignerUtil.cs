using System.Reflection;
namespace CustomTargetDataSetUtil
{
    
    public class DesignerUtil
    {
        public static bool IsDesignTime()
        {
            Assembly kernel32 = typeof(int).Assembly;
            bool bRetVal = false;
            if (kernel32 != null)
            {
                bool endsWith = kernel32.FullName.ToUpper().EndsWith("BUILD.FX.CS");
                if (endsWith)
                {
                    bRetVal = true;
                }
            }

            return bRetVal;
        }

        public static bool IsRunTime()
        {
            Assembly kernel32 = typeof(int).Assembly;
            bool bRetVal = false;
            if (kernel32 != null)
            {
                bool endsWith = kernel32.FullName.ToUpper().EndsWith("BUILD.FX.CS");
                if (!endsWith)
                {
                    bRetVal = true;
                }
            }

            return bRetVal;
        }

        public DesignerUtil() { }

    }
}
