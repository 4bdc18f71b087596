using System;

namespace BluetoothDeviceListUtil
{
    public class DesignerUtil
    {
        /// <summary>
        /// Check if being run at designtime
        /// </summary>
        /// <returns>Returns true if under the design environment</returns>
        public static bool IsDesignTime()
        {
            bool isDevEnvUsed = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName.ToUpper().EndsWith("DEVENV.EXE");
            return isDevEnvUsed ? true : false;
        }

        /// <summary>
        /// Check if being run at runtime
        /// </summary>
        /// <returns>Returns true if under the production environment</returns>
        public static bool IsRunTime()
        {
            bool isRunTime = !System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName.ToUpper().EndsWith("DEVENV.EXE");
            return isRunTime ? true : false;
        }
    }
}
