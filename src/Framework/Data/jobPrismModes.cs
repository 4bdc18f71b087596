/*
 * Prism modes numbered implicitly from jobIM_PRISM at 0, ending with jobIM_AT360 at 7.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public enum jobPrismModes
    {
        jobIM_PRISM = 0,
        jobIM_SIMPLE_ID,
        jobIM_SIMPLE_ID_MEASURE,
        jobIM_LIGHTHOUSE,
        jobIM_OSCAR,
        jobIM_SPLIT,
        jobIM_LIGHTHOUSE_SEMI_ACTIVE,
        jobIM_AT360
    }
}
