namespace Brimeto.TELMELIX.Resources
{
    /// <summary>
    /// Element lookup by id. The results serve as data-slot keys and persisted param names, so they
    /// must not change with the user interface language: the id itself is returned.
    /// </summary>
    public static class L
    {
        /// <summary>
        /// Returns the fixed, culture-invariant name of the element: its id. The fallback text is
        /// not used as a name.
        /// </summary>
        public static string GetElement(string id, string fallback)
        {
            return id;
        }
    }
}
