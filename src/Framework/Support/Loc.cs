namespace Brimeto.TELMELIX.Framework.Support
{
    /// <summary>
    /// String lookup by id. Its results serve as persisted section names, so they must not change
    /// with the user interface language: the id itself is returned.
    /// </summary>
    public static class Loc
    {
        public static string Str(string id)
        {
            return id;
        }
    }
}
