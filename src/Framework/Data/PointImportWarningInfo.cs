/*
 * Records one warning raised while importing points: the warning kind, the row it came from, and
 * the style guide data type involved. All values are fixed at construction.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public class PointImportWarningInfo
    {
        public PointImportWarnings Warning { get; private set; }

        public int RowNumber { get; private set; }

        public StyleGuideDataTypes Type { get; private set; }

        public PointImportWarningInfo(PointImportWarnings warning, int rowNumber, StyleGuideDataTypes type)
        {
            this.Warning = warning;
            this.RowNumber = rowNumber;
            this.Type = type;
        }
    }
}
