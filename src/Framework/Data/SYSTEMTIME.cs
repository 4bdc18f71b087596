using System.Runtime.InteropServices;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// A date and time in the layout of the native job records: eight 16-bit fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public ushort wYear;
        public ushort wMonth;
        public ushort wDayOfWeek;
        public ushort wDay;
        public ushort wHour;
        public ushort wMinute;
        public ushort wSecond;
        public ushort wMilliseconds;
    }
}
