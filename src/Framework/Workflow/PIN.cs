namespace Brimeto.TELMELIX.Framework.Workflow
{
    /// <summary>
    /// Platform internal names, as given by IApplication.PlatformInternalName.
    /// </summary>
    public static class PIN
    {
        public const string WindowsCE = "WindowsCE";
    }
}
