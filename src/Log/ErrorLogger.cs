using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Gartetix.GartetixX.Log
{
    /// <summary>
    /// Writes log lines to a file. Until Init names the logging folder and the user, lines go to
    /// GartetixX.log in the local application data folder.
    /// </summary>
    public class ErrorLogger
    {
        private readonly object _lock = new object();
        private ErrorLogLevel _logLevel = ErrorLogLevel.Verbose;
        private string _logFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Gartetix", "GartetixX", "Log", "GartetixX.log");

        public static ErrorLogger StaticLogger { get; } = new ErrorLogger();

        public void Init(ErrorLogLevel aLogLevel, string aLoggingPath, int aUserId)
        {
            _logLevel = aLogLevel;
            if (!string.IsNullOrEmpty(aLoggingPath))
            {
                _logFilePath = Path.Combine(aLoggingPath, "GartetixX_" + aUserId + ".log");
            }
        }

        public void Log(ErrorLogLevel aLevel, object aSender, string aMessage, Exception aException = null)
        {
            if (aLevel > _logLevel)
            {
                return;
            }

            string lSender = aSender as string ?? aSender?.GetType().FullName;
            string lLine = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{aLevel}] {lSender}: {aMessage}";
            if (aException != null)
            {
                lLine += Environment.NewLine + aException;
            }

            // A log line that cannot be written is dropped; logging must not break the caller.
            lock (_lock)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_logFilePath));
                    File.AppendAllText(_logFilePath, lLine + Environment.NewLine);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Writes messages collected before logging was set up: (sender, message, exception).
        /// </summary>
        public void LogBulk(List<Tuple<string, string, Exception>> aMessages)
        {
            foreach (var lMessage in aMessages)
            {
                Log(ErrorLogLevel.Info, lMessage.Item1, lMessage.Item2, lMessage.Item3);
            }
        }

        public void LogSystemInformation()
        {
            var lAssembly = Assembly.GetEntryAssembly()?.GetName();
            Log(ErrorLogLevel.Info, "SystemInformation", $"Application: {lAssembly?.Name} {lAssembly?.Version}");
            Log(ErrorLogLevel.Info, "SystemInformation", $"OS: {Environment.OSVersion}, 64 bit OS: {Environment.Is64BitOperatingSystem}, 64 bit process: {Environment.Is64BitProcess}");
            Log(ErrorLogLevel.Info, "SystemInformation", $"Runtime: {Environment.Version}, Processors: {Environment.ProcessorCount}");
            Log(ErrorLogLevel.Info, "SystemInformation", $"Machine: {Environment.MachineName}, User: {Environment.UserDomainName}\\{Environment.UserName}");
            Log(ErrorLogLevel.Info, "SystemInformation", $"Culture: {System.Globalization.CultureInfo.CurrentCulture.Name}, UI culture: {System.Globalization.CultureInfo.CurrentUICulture.Name}");
        }

        public void LogSystemInformation(string aIniFilePath, bool aOfflineModeAvailable, bool aIsInOfflineMode)
        {
            LogSystemInformation();
            Log(ErrorLogLevel.Info, "SystemInformation", $"Ini file: {aIniFilePath}, offline mode available: {aOfflineModeAvailable}, in offline mode: {aIsInOfflineMode}");
        }

        /// <summary>
        /// Error-code prefix for a log line.
        /// </summary>
        public static string ErrorCode(ErrorCodes aErrorCode)
        {
            return $"[{(int)aErrorCode} {aErrorCode}] ";
        }

        /// <summary>
        /// Label and code, appended to a message shown to the user.
        /// </summary>
        public static string ErrorCode(string aLabel, ErrorCodes aErrorCode)
        {
            return $" {aLabel} {(int)aErrorCode}";
        }
    }
}
