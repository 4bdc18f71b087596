/*
 * Plain holder of style guide settings and items, with public getters and setters for
 * serialization. The constructor stores the given list and settings as passed, without copying
 * them.
 */
using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Data
{
    public class StyleGuideJsonObject
    {
        private List<StyleGuideItem> items;
        private StyleGuideSettings settings;

        public List<StyleGuideItem> Items { get => items; set => items = value; }
        public StyleGuideSettings Settings { get => settings; set => settings = value; }

        public StyleGuideJsonObject(StyleGuideSettings settings, List<StyleGuideItem> items)
        {
            this.Items = items;
            this.Settings = settings;
        }
    }
}
