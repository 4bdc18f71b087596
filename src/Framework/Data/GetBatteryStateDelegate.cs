/*
 * Callback that fills in the remaining and full charge capacity and returns a bool.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public delegate bool GetBatteryStateDelegate(out int remainingCapacity, out int fullChargeCapacity);
}
