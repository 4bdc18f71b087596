namespace Brimeto.TELMELIX.Framework.Position
{
    /// <summary>
    /// Field values that mark the sentences of a cable and pipe locator (see <see cref="RadioDetectionEventArg"/>).
    /// </summary>
    public static class RadioDetectionStrings
    {
        /// <summary>
        /// First field of every locator sentence.
        /// </summary>
        public const string RadioDetection_DataDelimeter1 = "$PDLCP";

        /// <summary>
        /// First field of a locator sentence received without its leading '$'.
        /// </summary>
        public const string RadioDetection_AlternateDataDelimeter = "PDLCP";

        /// <summary>
        /// Second field of a depth sentence (values in decimal form).
        /// </summary>
        public const string RadioDetection_DataDelimeter2 = "DEPTH";

        /// <summary>
        /// Second field of a trace sentence (depth in millimetres).
        /// </summary>
        public const string RadioDetection_TraceDelimeter = "TRACE";

        /// <summary>
        /// Second field of an enhanced trace sentence (depth in millimetres).
        /// </summary>
        public const string RadioDetection_EnhancedTraceDelimeter = "ETRACE";
    }
}
