/*
 * Mutable style guide settings: name, file extension, field separator, and whether prefixes and
 * suffixes are enabled.
 */
namespace Brimeto.TELMELIX.Framework.Data
{
    public class StyleGuideSettings
    {
        public string Name { get; set; }

        public string FileExtension { get; set; }

        public StyleGuideFileSeparators Separator { get; set; }

        public bool IsPrefixEnabled { get; set; }

        public bool IsSuffixEnabled { get; set; }
    }
}
