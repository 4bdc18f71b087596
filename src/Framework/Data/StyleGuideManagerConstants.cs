/*
 * The default file extension and the style guide file name, both compile-time string constants.
 */
#pragma warning disable 1591

namespace Brimeto.TELMELIX.Framework.Data
{
	public static class StyleGuideManagerConstants
	{
		public const string DEFAULT_FILE_EXTENSION = "CSV";
		public const string STYLE_GUIDE_FILE_NAME = "PointStyleGuides.jsn";
	};

}
