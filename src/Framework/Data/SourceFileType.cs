/*
 * Four source kinds; InMemory takes value three.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum SourceFileType
	{
		PRO = 0,
		VCL = 1,
		SPJ = 2,
		InMemory = 3
	}
}
