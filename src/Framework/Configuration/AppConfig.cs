namespace Brimeto.TELMELIX.Framework.Configuration
{
    /// <summary>
    /// Settings the host application configures.
    /// </summary>
    public static class AppConfig
    {
        /// <summary>
        /// Address of the licence server. No address is built in: it is empty until the host sets it.
        /// </summary>
        public static string LicenseServerURL { get; set; } = string.Empty;
    }
}
