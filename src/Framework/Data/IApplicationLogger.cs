namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Functionality for logging messages at various levels. The methods
    /// available are based on the levels of LoggingLevels (LoggerFlags.cs):
    /// Fatal, Error, Warning, Info and Debug.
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
