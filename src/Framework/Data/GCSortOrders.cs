/*
 * Sort direction, either ascending or descending.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum GCSortOrders
    {
        Ascending,
        Descending
    }
}
