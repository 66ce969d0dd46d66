// Stand-in for websocket-sharp (its WebSocketSharp-netstandard package lacks members that the game's wraps call):
// the logger of a WebSocket. A message at or above Level goes to Output, by default a line on the console and,
// when File is set, a line appended to that file.
using System;
using System.IO;

namespace WebSocketSharp
{
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    public class LogData
    {
        internal LogData(LogLevel level, string message)
        {
            Level = level;
            Message = message;
        }

        public LogLevel Level { get; private set; }

        public string Message { get; private set; }

        public override string ToString()
        {
            return string.Format("{0,-5}|{1}", Level, Message);
        }
    }

    public class Logger
    {
        Action<LogData, string> m_Output;

        public Logger() : this(LogLevel.Error, null, null)
        {
        }

        public Logger(LogLevel level) : this(level, null, null)
        {
        }

        public Logger(LogLevel level, string file, Action<LogData, string> output)
        {
            Level = level;
            File = file;
            Output = output;
        }

        public string File { get; set; }

        public LogLevel Level { get; set; }

        // Null sets the default output back.
        public Action<LogData, string> Output
        {
            get { return m_Output; }
            set { m_Output = value ?? Write; }
        }

        static void Write(LogData data, string path)
        {
            string line = data.ToString();
            Console.WriteLine(line);
            if (!string.IsNullOrEmpty(path))
                System.IO.File.AppendAllText(path, line + Environment.NewLine);
        }

        void Log(LogLevel level, string message)
        {
            if (level >= Level)
                m_Output(new LogData(level, message), File);
        }

        public void Trace(string message) { Log(LogLevel.Trace, message); }

        public void Debug(string message) { Log(LogLevel.Debug, message); }

        public void Info(string message) { Log(LogLevel.Info, message); }

        public void Warn(string message) { Log(LogLevel.Warn, message); }

        public void Error(string message) { Log(LogLevel.Error, message); }

        public void Fatal(string message) { Log(LogLevel.Fatal, message); }
    }
}
