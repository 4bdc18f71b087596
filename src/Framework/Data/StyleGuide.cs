/*
 * Holds a named style guide. Its items map data types to column indexes with prefix and suffix
 * text, and its name, file extension, separator and prefix/suffix flags are all read from a
 * settings object. The constructor copies the caller's item list, so later changes to that list do
 * not reach the guide, while the settings object is shared by reference. GetJsonObject packs the
 * settings and a fresh copy of the items into a serializable holder, and the lookup methods scan
 * the items in list order.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Notelib;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class StyleGuide: INLFormattableSmartString
    {
        private readonly List<StyleGuideItem> items;

        private readonly StyleGuideSettings settings;

        public IEnumerable<StyleGuideItem> Items
        {
            get
            {
                return items;
            }
        }

        public NLSmartString ToSmartString()
        {
            return NLFixedTextSmartString.ConvertFixedText(settings.Name);
        }

        public override string ToString()
        {
            return settings.Name;
        }

        public string Name
        {
            get
            {
                return settings.Name;
            }
        }

        public string FileExtension
        {
            get
            {
                return settings.FileExtension;
            }
        }

        public StyleGuideFileSeparators Separator
        {
            get
            {
                return settings.Separator;
            }
        }

        public bool IsPrefixEnabled
        {
            get
            {
                return settings.IsPrefixEnabled;
            }
        }

        public bool IsSuffixEnabled
        {
            get
            {
                return settings.IsSuffixEnabled;
            }
        }

        public StyleGuide(StyleGuideSettings settings, List<StyleGuideItem> items)
        {
            this.settings = settings;
            this.items = new List<StyleGuideItem>(items);
        }

        public StyleGuideJsonObject GetJsonObject()
        {
            StyleGuideJsonObject jsonGuide = null;
            jsonGuide = new StyleGuideJsonObject(this.settings, Items.ToList<StyleGuideItem>());
            return jsonGuide;
        }

        /// <summary>
        /// Returns the first item whose type matches, or null if none does. If a type appears more
        /// than once, the later items are never returned.
        /// </summary>
        public StyleGuideItem GetItem(StyleGuideDataTypes type)
        {
            foreach (StyleGuideItem item in items)
            {
                if (item.Type == type)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns -1 when there are no items. For example, column indexes 0, 3 and 2 give 3.
        /// </summary>
        public int GetMaxColumnIndex()
        {
            int maxColumnIndex = -1;
            foreach (StyleGuideItem item in items)
            {
                if (item.ColumnIndex > maxColumnIndex)
                {
                    maxColumnIndex = item.ColumnIndex;
                }
            }

            return maxColumnIndex;
        }

        /// <summary>
        /// Stops at the first repeated type. For example, the types Northing, Easting, Northing
        /// return true at the third item, while an empty list returns false.
        /// </summary>
        public bool ContainsDuplicateStyleDataType()
        {
            var typeCache = new Dictionary<StyleGuideDataTypes, StyleGuideItem>();
            foreach (var item in items)
            {
                var alreadyContained = typeCache.ContainsKey(item.Type);
                if (alreadyContained)
                {
                    return true;
                }
                else
                {
                    typeCache[item.Type] = item;
                }
            }

            return false;
        }
    }
}
