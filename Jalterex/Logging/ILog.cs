using System;

namespace Jalterex.Logging
{
    /// <summary>
    /// The logger that LogManager hands out, so that callers do not depend on log4net directly.
    /// </summary>
    public interface ILog
    {
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }

        void Debug(object message);
        void DebugFormat(String format, params object[] args);
        void Info(object message);
        void InfoFormat(String format, params object[] args);
        void WarnFormat(String format, params object[] args);
        void Error(object message);
        void Error(object message, Exception exception);
        void ErrorFormat(String format, params object[] args);
        void Fatal(object message);
        void Fatal(object message, Exception exception);
    }
}
