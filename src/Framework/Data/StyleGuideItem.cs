/*
 * Describes one column of a style guide: the data type it holds, its column index, and its prefix
 * and suffix text. The constructor sets all of these once.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public class StyleGuideItem
    {

        public StyleGuideDataTypes Type { get; private set; }
        public int ColumnIndex { get; private set; }
        public string Prefix { get; private set; }
        public string Suffix { get; private set; }

        public StyleGuideItem(StyleGuideDataTypes type, int columnIndex, string prefix, string suffix)
        {
            this.Type = type;
            this.ColumnIndex = columnIndex;
            this.Prefix = prefix;
            this.Suffix = suffix;
        }
    }
}
