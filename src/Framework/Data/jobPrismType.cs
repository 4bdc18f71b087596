/*
 * Prism types with fixed numeric values, so a stored number keeps its meaning whatever the member
 * order.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum jobPrismType
	{
		jobPrism_Brimeto_Rmt602				   = 0,
		jobPrism_Brimeto_Rmt604_606			   = 1,
		jobPrism_Brimeto_RmtSMC				   = 2,
		jobPrism_Brimeto_RmtSLR				   = 3,
		jobPrism_Brimeto_NormalPrism		   = 4,
		jobPrism_Brimeto_Custom1			   = 5,
		jobPrism_Brimeto_360				   = 6,
		jobPrism_Brimeto_360Id				   = 7,
		jobPrism_Brimeto_Acrylic			   = 8,
		jobPrism_Brimeto_Traverse			   = 9,
		jobPrism_Brimeto_Lighthouse			   = 10,
		jobPrism_Brimeto_MT900				   = 11,
		jobPrism_Brimeto_AMP				   = 12,
		jobPrism_Brimeto_AMT      			   = 13,
		jobPrism_Brimeto_Backsight 		       = 14,
		jobPrism_Brimeto_Custom_Defined 	   = 15,
        /// <summary>
        /// Values from 16 through 22 continue the list with a second family of prisms.
        /// </summary>
        jobPrism_Leica_360                     = 16,
        jobPrism_Leica_Circular                = 17,
        jobPrism_Leica_HDS                     = 18,
        jobPrism_Leica_Mini_0                  = 19,
        jobPrism_Leica_Mini_360                = 20,
        jobPrism_Leica_Mini_Prism              = 21,
        jobPrism_Leica_Ref_Tape                = 22,
        /// <summary>
        /// Values 23 and 24 are measure-up tools, and 25 adds one more entry to the first family.
        /// </summary>
        jobPrism_CTCT_MeasureUpTool            = 23,
        jobPrism_CTCT_MastMeasureUpTool        = 24,
        jobPrism_Brimeto_AT360                 = 25,
        /// <summary>
        /// Sentinel one past the highest real value of 25, usable as a count or loop bound.
        /// </summary>
        jobPrism_LastPrismType                 = 26
    }
}
