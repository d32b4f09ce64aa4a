/*
 * Writes a log line to standard output as local time, bracketed level and message, e.g.
 * "[Information] text".
 */
using MIRIVO.Cross.Logging;
using System;

namespace MIRIVO.Bg.CommonLib
{
    public static class BgLoggingHelper
    {
        public static void Log(string message, LoggingLevel level)
        {
            Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{level}] {message}");
        }
    }
}

namespace MIRIVO.Cross.Logging
{
    public enum LoggingLevel
    {
        Information
    }
}
