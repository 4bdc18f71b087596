using System.Collections.Generic;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Display texts of the framework, looked up by key.
    /// </summary>
    public static class PinPointFramework
    {
        private static readonly Dictionary<string, string> s_texts = new Dictionary<string, string>
        {
            { "WRN_SEGM_FAIL_SPLIT", "The segment could not be split." },
        };

        /// <summary>
        /// Returns the display text of the key, or the key itself when it has no text.
        /// </summary>
        public static string GetText(string key)
        {
            string text;
            return (key != null && s_texts.TryGetValue(key, out text)) ? text : key;
        }
    }
}
