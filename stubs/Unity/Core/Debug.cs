// Stand-in for UnityEngine.Debug and its logger: messages go to the console.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }

    public interface ILogger : ILogHandler
    {
        ILogHandler logHandler { get; set; }
        bool logEnabled { get; set; }
        LogType filterLogType { get; set; }
        bool IsLogTypeAllowed(LogType logType);
        void Log(LogType logType, object message);
        void Log(object message);
        void LogWarning(string tag, object message);
        void LogError(string tag, object message);
        void LogFormat(LogType logType, string format, params object[] args);
        void LogException(Exception exception);
    }

    /// <summary>Writes to the console: Log to stdout, warnings/errors/exceptions to stderr.</summary>
    internal sealed class ConsoleLogHandler : ILogHandler
    {
        /// <summary>
        /// The context object is ignored here; in the Unity Editor it lets the console select that
        /// object.
        /// </summary>
        public void LogFormat(LogType logType, Object context, string format, params object[] args)
        {
            // With no arguments the format string is written as it is, so stray braces pass
            // through, whereas Unity's handler always runs string.Format, which throws on a format
            // such as "{0}" with no arguments.
            string msg = args == null || args.Length == 0 ? format : string.Format(format, args);
            Write(logType, msg, null);
        }

        public void LogException(Exception exception, Object context)
        {
            Write(LogType.Exception, exception.GetType().FullName + ": " + exception.Message, exception.StackTrace ?? "");
            if (exception.StackTrace != null) Console.Error.WriteLine(exception.StackTrace);
        }

        static void Write(LogType type, string msg, string stack)
        {
            if (type == LogType.Log) Console.Out.WriteLine(msg);
            else Console.Error.WriteLine((type == LogType.Warning ? "Warning: " : type == LogType.Exception ? "Exception: " : type == LogType.Assert ? "Assert: " : "Error: ") + msg);
            Application.RaiseLogMessage(msg, stack, type);
        }
    }

    public class Logger : ILogger
    {
        public Logger(ILogHandler logHandler) { this.logHandler = logHandler; logEnabled = true; filterLogType = LogType.Log; }

        public ILogHandler logHandler { get; set; }
        public bool logEnabled { get; set; }
        public LogType filterLogType { get; set; }

        public bool IsLogTypeAllowed(LogType logType)
        {
            if (!logEnabled) return false;
            if (logType == LogType.Exception) return true;
            return filterLogType != LogType.Exception && logType <= filterLogType;
        }

        /// <summary>
        /// This uses ToString() in the current culture, whereas Unity formats IFormattable values
        /// with the invariant culture, so 1.5f may print as 1,5 here.
        /// </summary>
        static string Str(object message) { return message == null ? "Null" : message.ToString(); }

        public void Log(LogType logType, object message) { if (IsLogTypeAllowed(logType)) logHandler.LogFormat(logType, null, "{0}", Str(message)); }
        public void Log(LogType logType, object message, Object context) { if (IsLogTypeAllowed(logType)) logHandler.LogFormat(logType, context, "{0}", Str(message)); }
        public void Log(object message) { Log(LogType.Log, message); }
        public void LogWarning(string tag, object message) { if (IsLogTypeAllowed(LogType.Warning)) logHandler.LogFormat(LogType.Warning, null, "{0}: {1}", tag, Str(message)); }
        public void LogError(string tag, object message) { if (IsLogTypeAllowed(LogType.Error)) logHandler.LogFormat(LogType.Error, null, "{0}: {1}", tag, Str(message)); }
        public void LogFormat(LogType logType, string format, params object[] args) { if (IsLogTypeAllowed(logType)) logHandler.LogFormat(logType, null, format, args); }
        public void LogFormat(LogType logType, Object context, string format, params object[] args) { if (IsLogTypeAllowed(logType)) logHandler.LogFormat(logType, context, format, args); }
        public void LogException(Exception exception) { if (logEnabled) logHandler.LogException(exception, null); }
        public void LogException(Exception exception, Object context) { if (logEnabled) logHandler.LogException(exception, context); }
    }

    public class Debug
    {
        static readonly Logger s_Logger = new Logger(new ConsoleLogHandler());

        public static ILogger unityLogger { get { return s_Logger; } }

        public static void Log(object message) { s_Logger.Log(LogType.Log, message); }
        public static void Log(object message, Object context) { s_Logger.Log(LogType.Log, message, context); }
        public static void LogFormat(string format, params object[] args) { s_Logger.LogFormat(LogType.Log, format, args); }
        public static void LogFormat(Object context, string format, params object[] args) { s_Logger.LogFormat(LogType.Log, context, format, args); }
        public static void LogWarning(object message) { s_Logger.Log(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { s_Logger.Log(LogType.Warning, message, context); }
        public static void LogError(object message) { s_Logger.Log(LogType.Error, message); }
        public static void LogError(object message, Object context) { s_Logger.Log(LogType.Error, message, context); }
        public static void LogException(Exception exception) { s_Logger.LogException(exception, null); }
        public static void LogException(Exception exception, Object context) { s_Logger.LogException(exception, context); }


        // No rendering: lines are not drawn.
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { }
    }
}
