namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// The various logging levels supported by the CApplicationLogger.
    /// </summary>
    public enum LoggingLevels 
    {
        /// <summary>
        /// No messages are written to the log.
        /// </summary>
        NoneLoggingLevel,

        /// <summary>
        /// Only fatal messages are written to the log.
        /// </summary>
        FatalLoggingLevel,

        /// <summary>
        /// Only fatal and error messages are written to the log.
        /// </summary>
        ErrorLoggingLevel,

        /// <summary>
        /// Only fatal, error, and warning messages are written to the log.
        /// </summary>
        WarnLoggingLevel,
        
        /// <summary>
        /// Only fatal, error, warning and informational messages are written to
        /// the log.
        /// </summary>
        InfoLoggingLevel,
        
        /// <summary>
        /// Informational messages, of some importance, and above are written to the log.
        /// </summary>
        ImportantInfoLoggingLevel,

        /// <summary>
        /// Debug messages and above are written to the log.
        /// </summary>
        DebugLoggingLevel,
        
        /// <summary>
        /// Most detailed level; the order of members matters because each level includes the ones
        /// before it.
        /// </summary>
        VerboseLoggingLevel
    };

    /// <summary>
    /// Functionality for logging messages at various levels. The methods
    /// available are based on the levels specified in the CApplicationLogger class:
    /// FatalLoggingLevel, ErrorLoggingLevel, WarnLoggingLevel, InfoLoggingLevel, and DebugLoggingLevel.
    /// </summary>
    public interface IApplicationLogger
    {
        /// <summary>
        /// Tests whether or not the specified logging level is enabled for the
        /// current logger.
        /// </summary>
        /// <param name="level">
        /// The level to test.
        /// </param>
        /// <returns>
        /// True if the specified logging level is enabled for the current logger;
        /// false otherwise.
        /// </returns>
        bool IsLevelEnabled(LoggingLevels level);
        
        /// <summary>
        /// Logs message at the specified logging level.
        /// </summary>
        /// <param name="level">
        /// The level the message should be logged at.
        /// </param>
        /// <param name="message">
        /// The message to log.
        /// </param>
        void Log(LoggingLevels level, object message);

        /// <summary>
        /// Logs message and exception at the specified level.
        /// </summary>
        /// <param name="message">
        /// The message to log.
        /// </param>
        /// <param name="level">
        /// The level the message should be logged at.
        /// </param>
        /// <param name="e">
        /// The exception to log, including it's StackTrace.
        /// </param>
        void Log(LoggingLevels level, object message, System.Exception e);

        /// <summary>
        /// Formats the string and logs it at the specified level.
        /// </summary>
        /// <param name="level">
        /// The level the message should be logged at.
        /// </param>
        /// <param name="formattedMessage">
        /// The string format to use.
        /// </param>
        /// <param name="values">
        /// An object array containing zero or more objects to format.
        /// </param>
        void LogFormatted(LoggingLevels level, string formattedMessage, params object[] values);
    }
}
