/*
 * Point import error codes, with WarningOnly as zero, plus separate warning codes. Members without
 * explicit values number upward from the previous one in declaration order.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum PointImportErrors
	{
		WarningOnly = 0,
		EmptyStyleGuide,
		FileNotExist,
		PointNameNotDefinedInStyleGuide,
		NorthingNotDefinedInStyleGuide,
		EastingNotDefinedInStyleGuide,
		FailDecimalSeparatorMisMatch,
		FileIOError
	}
	public enum PointImportWarnings
	{
		FileExtensionNotMatched = 0,
		EmptyRow,
		NotEnoughFieldsInRow,
		PrefixMissing,
		SuffixMissing,
		NorthingFormatError,
		EastingFormatError,
		ElevationFormatError
	}
}
