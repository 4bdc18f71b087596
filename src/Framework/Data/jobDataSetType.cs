/*
 * Distinguishes point data sets from line data sets, with 0 meaning unknown.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum jobDataSetType
	{
	    jobDataSetType_Unknown	= 0,
	    jobDataSet_Point,
	    jobDataSet_Line
	}
}
