/*
 * Style guide creation error codes; zero means no error, others numbered 1–6.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum StyleGuideCreationErrors
	{
		None = 0,
		EmptyFileName = 1,
		EmptyFileExtension = 2,
		InvalidCharactersInFileName = 3,
		InvalidCharactersInFileExtension = 4,
		CommaSeparatorConflict = 5,
		DuplicateColumnIndex = 6
	}
}
