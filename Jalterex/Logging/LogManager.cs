/*
 * Static facade over log4net's LogManager that hands out loggers wrapped in LoggerWrapper, so
 * callers receive this namespace's ILog instead of log4net types. Configure should run before
 * logging. It reads log4net.config.xml from the application base directory and watches that file
 * for changes, or falls back to log4net's default XML configuration when the file is absent.
 */
using System;
using System.IO;

namespace Jalterex.Logging
{
    public sealed class LogManager
    {
        private const String LOG_CONFIG_FILE = "log4net.config.xml";

        /// <summary>
        /// The private constructor prevents instances, since every member is static.
        /// </summary>
        private LogManager()
        {
        }

        /// <summary>
        /// Returns null rather than a wrapper when log4net has no logger with that name.
        /// </summary>
        public static ILog Exists(String name)
        {
            ILog log = null;

            log4net.ILog rootLog = log4net.LogManager.Exists(name);

            if (rootLog != null)
            {
                log = new LoggerWrapper(rootLog);
            }

            return log;
        }

        public static ILog[] GetCurrentLoggers()
        {
            log4net.ILog[] rootLog = log4net.LogManager.GetCurrentLoggers();

            ILog[] log = null;

            // A null result from log4net becomes an empty array, so callers can always loop over
            // the result.
            if (rootLog == null)
            {
                log = new ILog[0];
            }
            else
            {
                log = new ILog[rootLog.Length];

                // Each log4net logger gets its own new wrapper, in the same order log4net returned
                // them.
                for (int i = 0; i < rootLog.Length; i++)
                {
                    log[i] = new LoggerWrapper(rootLog[i]);
                }
            }

            return log;
        }

        public static ILog GetLogger()
        {
            return new LoggerWrapper(log4net.LogManager.GetLogger(String.Empty));
        }

        public static ILog GetLogger(String name)
        {
            return new LoggerWrapper(log4net.LogManager.GetLogger(name));
        }

        public static ILog GetLogger(Type type)
        {
            return new LoggerWrapper(log4net.LogManager.GetLogger(type));
        }

        public static void Shutdown()
        {
            log4net.LogManager.Shutdown();
        }

        public static void ResetConfiguration()
        {
            log4net.LogManager.ResetConfiguration();
        }

        public static void Configure()
        {
            String path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LOG_CONFIG_FILE);

            if (File.Exists(path))
            {
                // Watching the file means edits to it are picked up while the application runs.
                log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(path));
            }
            else
            {
                // Without the file, XmlConfigurator.Configure reads its settings from the
                // application's own configuration file.
                log4net.Config.XmlConfigurator.Configure();
            }
        }
    }
}
