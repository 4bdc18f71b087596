/*
 * Selects the pipe reference a measurement is taken at, with explicit values 0 to 3.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum jobInspectionMeasureType
	{
        jobInspectionMeasure_Unknown = 0,
        jobInspectionMeasure_TopOfPipe = 1,
        jobInspectionMeasure_Invert = 2,
        jobInspectionMeasure_TopOfBell = 3
	}
}
