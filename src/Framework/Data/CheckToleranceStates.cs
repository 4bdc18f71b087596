/*
 * Tells whether a checked value is in or out of tolerance; criteria expose it as nullable.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum CheckToleranceStates
    {
        In,
        Out
    }
}
