namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Choices made when a base receiver is connected.
    /// </summary>
    public static class ConnectBaseParameters
    {
        /// <summary>
        /// How a base is set up automatically.
        /// </summary>
        public enum AutoBaseType
        {
            None,
        }

        /// <summary>
        /// Which internet connection the receiver uses.
        /// </summary>
        public enum InternetConnectionType
        {
            Internal,
        }
    }
}
