/*
 * Builds style guides from lists of typed column items and checks lookup by data type, the highest
 * column index, duplicate detection and the JSON shape. Each guide is made by the Guide helper
 * from the same settings, so only the item list changes from case to case.
 */
using System.Collections.Generic;
using Brimeto.TELMELIX.Framework.Data;
using Xunit;

namespace Brimeto.TELMELIX.Tests.Data
{
    /// <summary>
    /// A style guide: a named column layout of a point file.
    /// </summary>
    public class StyleGuideTests
    {
        /// <summary>
        /// Every guide built here shares the same name, extension and comma separator, so
        /// differences in the asserts come from the items alone.
        /// </summary>
        private static StyleGuide Guide(List<StyleGuideItem> items)
        {
            StyleGuideSettings settings = new StyleGuideSettings();
            settings.Name = "Survey CSV";
            settings.FileExtension = "CSV";
            settings.Separator = StyleGuideFileSeparators.Comma;
            return new StyleGuide(settings, items);
        }

        [Fact]
        public void StyleGuide_FindsColumnsAndDuplicates()
        {
            List<StyleGuideItem> items = new List<StyleGuideItem>
            {
                new StyleGuideItem(StyleGuideDataTypes.PointName, 0, "P", ""),
                new StyleGuideItem(StyleGuideDataTypes.Northing, 5, "", ""),
                new StyleGuideItem(StyleGuideDataTypes.Easting, 2, "", ""),
            };
            StyleGuide guide = Guide(items);
            // The guide was already built when Elevation is added, and the later GetItem for
            // Elevation is null, so the guide holds its own copy of the list.
            items.Add(new StyleGuideItem(StyleGuideDataTypes.Elevation, 9, "", ""));

            // The smart string of a guide is its settings name.
            Assert.Equal("Survey CSV", guide.ToSmartString().ToString());
            Assert.Equal(0, guide.GetItem(StyleGuideDataTypes.PointName).ColumnIndex);
            Assert.Null(guide.GetItem(StyleGuideDataTypes.Elevation));
            // Columns 0, 5 and 2 give a maximum of 5.
            Assert.Equal(5, guide.GetMaxColumnIndex());
            Assert.False(guide.ContainsDuplicateStyleDataType());

            // The first of two columns of one type is the one found.
            List<StyleGuideItem> twice = new List<StyleGuideItem>(guide.Items);
            // A second PointName at column 7 makes the type appear twice and raises the maximum
            // column to 7.
            twice.Add(new StyleGuideItem(StyleGuideDataTypes.PointName, 7, "", ""));
            StyleGuide duplicated = Guide(twice);
            Assert.True(duplicated.ContainsDuplicateStyleDataType());
            Assert.Equal("P", duplicated.GetItem(StyleGuideDataTypes.PointName).Prefix);
            Assert.Equal(7, duplicated.GetMaxColumnIndex());

            StyleGuide empty = Guide(new List<StyleGuideItem>());
            // With no items the maximum column is -1, one below the first valid index 0.
            Assert.Equal(-1, empty.GetMaxColumnIndex());
            Assert.False(empty.ContainsDuplicateStyleDataType());

            // The serialised shape shares the settings and copies the items.
            StyleGuideJsonObject json = guide.GetJsonObject();
            Assert.Equal("CSV", json.Settings.FileExtension);
            // The JSON items equal the guide's items element by element, yet clearing them leaves
            // the guide's three items in place.
            Assert.Equal(guide.Items, json.Items);
            json.Items.Clear();
            Assert.Equal(3, new List<StyleGuideItem>(guide.Items).Count);
        }
    }
}
