using System;

namespace Jalterex.Logging
{
    /// <summary>
    /// ILog over a log4net logger.
    /// </summary>
    internal class LoggerWrapper : ILog
    {
        private readonly log4net.ILog log;

        /// <summary>
        /// LogManager wraps every log4net logger it hands out in one of these.
        /// </summary>
        public LoggerWrapper(log4net.ILog log)
        {
            this.log = log;
        }

        /// <summary>
        /// Level checks are read from log4net on each call, so configuration changes apply at once.
        /// </summary>
        public bool IsDebugEnabled { get { return log.IsDebugEnabled; } }
        public bool IsInfoEnabled { get { return log.IsInfoEnabled; } }
        public bool IsErrorEnabled { get { return log.IsErrorEnabled; } }
        public bool IsFatalEnabled { get { return log.IsFatalEnabled; } }

        public void Debug(object message) { log.Debug(message); }
        /// <summary>
        /// Format members forward args untouched; log4net formats only when that level is enabled.
        /// </summary>
        public void DebugFormat(String format, params object[] args) { log.DebugFormat(format, args); }
        public void Info(object message) { log.Info(message); }
        public void InfoFormat(String format, params object[] args) { log.InfoFormat(format, args); }
        public void WarnFormat(String format, params object[] args) { log.WarnFormat(format, args); }
        public void Error(object message) { log.Error(message); }
        public void Error(object message, Exception exception) { log.Error(message, exception); }
        public void ErrorFormat(String format, params object[] args) { log.ErrorFormat(format, args); }
        public void Fatal(object message) { log.Fatal(message); }
        public void Fatal(object message, Exception exception) { log.Fatal(message, exception); }
    }
}
