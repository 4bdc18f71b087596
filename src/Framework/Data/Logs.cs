using System;
using System.Diagnostics;
using Brimeto.TELMELIX.Framework.Application;

namespace Brimeto.TELMELIX.Framework.Data
{
    /// <summary>
    /// Utility class that provides a central place to access the applications Loggers.
    /// </summary>
    public static class Logs
    {
        private static IApplication m_application = null;
        private static readonly EmptyLogger s_EmptyLogger = new EmptyLogger();

        /// <summary>
        /// Prepare to use the Logs utility class by seeding it with
        /// necessary data.
        /// </summary>
        /// <param name="application"></param>
        public static void Initialize(IApplication application)
        {
            m_application = application;
        }

        /// <summary>
        /// Returns a logger of the type passed in pointed at the
        /// the DEBUG log.
        /// </summary>
        /// <param name="loggerName">The name of the Logger to get</param>
        /// <returns>If the class hasn't been initialized with the application the
        /// return a valid Logger but one that doesn't log (an EmptyLogger).</returns>
        public static IApplicationLogger GetApplicationLogger(string loggerName)
        {
            if (m_application == null)
            {
                return s_EmptyLogger;
            }
            return m_application.GetApplicationLogger(loggerName);
        }

        /// <summary>
        /// For debugging only.  When this library is compiled for DEBUG mode, this function is enabled and can
        /// be used for logging messages to the debug output.  In release mode, this function does not compile to
        /// anything.
        /// </summary>
        /// <param name="message">Enter a message or any object that can convert to a string.</param>
        /// <remarks>To work with this library in a debugging environment where this logging message is useful,
        /// the DEBUG symbol must be defined in the Project Properties of the code base.</remarks>
        [Conditional("DEBUG")]
        public static void Log(string message)
        {
            IApplicationLogger kLogger = GetApplicationLogger("TELMELIX_Base");
            kLogger.Log(LoggingLevels.Debug, message);
        }

        /// <summary>
        /// Gets a logger based on the type name of the class passed in.  If this
        /// logger hasn't yet been created, it is instantiated.
        /// 
        /// Note: Loggers are shared across applications, so all loggers of the same
        /// type/class will point to the same log.
        /// 
        /// </summary>
        /// <remarks>
        /// Note: Must provide a Type with a FullName or else the ToString() will be
        /// used.
        /// </remarks>
        /// <param name="sender"></param>
        /// <returns></returns>
        public static IApplicationLogger GetApplicationLogger(object sender)
        {

            if (m_application == null)
            {
                return s_EmptyLogger;
            }

            return m_application.GetApplicationLogger(sender.GetType().FullName);

        }

        /// <summary>
        /// A null-object that pretends to be a Logger but never does anything.
        /// 
        /// Just here so that the compiler doesn't complain if the consumer
        /// forgets to initialize the Logs utility class before using it.
        /// </summary>
        public class EmptyLogger : IApplicationLogger
        {

            /// <summary>
            /// Indicates if the logger log is enabled (should return false here always).
            /// </summary>
            /// <param name="level">Severity level to check</param>
            /// <returns>Always false</returns>
            public bool IsLevelEnabled(LoggingLevels level)
            {
                return false;
            }

            /// <summary>
            /// Log with severity - intentionally empty.
            /// </summary>
            /// <param name="level">Severity level to check</param>
            /// <param name="message">Message for log</param>
            public void Log(LoggingLevels level, object message)
            {
            }

            /// <summary>
            /// Log with severity - intentionally empty.
            /// </summary>
            /// <param name="level">Severity level to check</param>
            /// <param name="message">Message for log</param>
            /// <param name="e">Exception to log</param>
            public void Log(LoggingLevels level, object message, Exception e)
            {
            }

            /// <summary>
            /// Format a log with severity - intentionally empty.
            /// </summary>
            /// <param name="level">Severity level to check</param>
            /// <param name="message">Message for log</param>
            public void LogFormatted(LoggingLevels level, string formattedMessage, params object[] values)
            {
            }
        }
    }
}
