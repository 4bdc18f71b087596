/*
 * Callback signature that receives the slope method newly chosen.
 */
namespace Brimeto.TELMELIX.UI
{
    public delegate void OnSlopeMethodChangeHandler(SlopeMethod newMethod);
}
