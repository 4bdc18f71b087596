/*
 * Style guide error codes; zero means none, others 1–3.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
	public enum StyleGuideErrors
	{
		None = 0,
		DirectoryNotExist = 1,
		FileIOError = 2,
		JsonError = 3
	}
}
