namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// These are access levels, not measurement units; Unknown is 3, so it is not the default zero.
    /// </summary>
    public enum jobOperatorLevels
    {
        jobOperatorLevel_Basic = 0x00,
        jobOperatorLevel_BasicPlus = 0x01,
        jobOperatorLevel_Full = 0x02,
        jobOperatorLevel_Unknown = 0x03
    }
    // jobUnits == system of measurement (english, metric, etc)  that's not what this is. this is auditing acces
}
