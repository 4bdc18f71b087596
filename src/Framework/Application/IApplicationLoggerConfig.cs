/*
 * Configures application logging. StartLogging starts logging, or skips it, for a given device id
 * and name, and EndLogging stops it. Named loggers are created and given levels here.
 */
using Brimeto.TELMELIX.Framework.Data;

namespace Brimeto.TELMELIX.Framework.Application
{
    public interface IApplicationLoggerConfig
    {
        string LogFileName { get; }
        void StartLogging(bool shouldLog, string deviceId, string deviceName);
        void EndLogging();
        IApplicationLogger CreateLogger(string loggerName);
        void ConfigureLogger(string loggerName, LoggingLevels level);
    }
}
