/*
 * Reference line kinds: unknown at 0, then polyline 1 and road 2.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum jobReferenceLineType 
    {
	    jobReferenceLine_UnknownType	= 0,
	    jobReferenceLine_Polyline,
	    jobReferenceLine_Road
    }
}
