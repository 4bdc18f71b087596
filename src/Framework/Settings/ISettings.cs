/*
 * Declares map rotation modes and a settings store that reads and writes values by name within a
 * section.
 */
using System;

namespace Brimeto.TELMELIX.Framework.Settings
{
    /// <summary>
    /// static_rotation is pinned to 0, and the rest follow as 1, 2 and 3.
    /// </summary>
    public enum enumMapRotationType
    {
        static_rotation = 0,
        travel_rotation,
        alignment_upstation,
        alignment_downstation
    };

    public interface ISettings
    {
        bool IsValid { get; }

        /// <summary>
        /// Each write returns a bool for success. There is one overload each for bool, int, double,
        /// string and Guid.
        /// </summary>
        bool WriteSetting(string name, string section, bool value);
        bool WriteSetting(string name, string section, int value);
        bool WriteSetting(string name, string section, double value);
        bool WriteSetting(string name, string section, string value);
        bool WriteSetting(string name, string section, Guid value);


        /// <summary>
        /// Reads return a bool and pass the value by ref, so C# requires callers to initialise the
        /// variable before the call.
        /// </summary>
        bool ReadSetting(string name, string section, ref bool value);
        bool ReadSetting(string name, string section, ref int value);
        bool ReadSetting(string name, string section, ref double value);
        bool ReadSetting(string name, string section, ref string value);
        bool ReadSetting(string name, string section, ref Guid value);

        bool IsDescendantSetting(ISettings settings);
    }
}
