// Stand-in for MYOB.Central.Common.AppServices logging: a Logger that writes lines at or above its severity to the attached logs.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

namespace MYOB.Central.Common.AppServices
{
    public enum LogSeverity
    {
        Debug = 0,
        Info = 1,
        Warning = 2,
        Error = 3,
        Fatal = 4,
        None = 5
    }

    /// <summary>A destination for log lines.</summary>
    public interface ILog
    {
        void Write(LogSeverity severity, string product, string message, Exception exception);
    }

    public sealed class Logger
    {
        private static readonly Logger _instance = new Logger();
        private readonly List<ILog> _logs = new List<ILog>();

        private Logger() { Severity = LogSeverity.Error; }

        public static Logger Instance { get { return _instance; } }

        /// <summary>Lines below this severity are dropped.</summary>
        public LogSeverity Severity { get; set; }

        public void Attach(ILog log)
        {
            if (log == null) return;
            lock (_logs) if (!_logs.Contains(log)) _logs.Add(log);
        }

        public void Detach(ILog log)
        {
            lock (_logs) _logs.Remove(log);
        }

        public void Debug(string message) { Write(LogSeverity.Debug, null, message, null); }
        public void Debug(string message, Exception exception) { Write(LogSeverity.Debug, null, message, exception); }
        public void Debug(string product, string message) { Write(LogSeverity.Debug, product, message, null); }
        public void Debug(string product, string message, Exception exception) { Write(LogSeverity.Debug, product, message, exception); }

        public void Info(string message) { Write(LogSeverity.Info, null, message, null); }
        public void Info(string message, Exception exception) { Write(LogSeverity.Info, null, message, exception); }
        public void Info(string product, string message) { Write(LogSeverity.Info, product, message, null); }
        public void Info(string product, string message, Exception exception) { Write(LogSeverity.Info, product, message, exception); }

        public void Warning(string message) { Write(LogSeverity.Warning, null, message, null); }
        public void Warning(string message, Exception exception) { Write(LogSeverity.Warning, null, message, exception); }
        public void Warning(string product, string message) { Write(LogSeverity.Warning, product, message, null); }
        public void Warning(string product, string message, Exception exception) { Write(LogSeverity.Warning, product, message, exception); }

        public void Error(string message) { Write(LogSeverity.Error, null, message, null); }
        public void Error(string message, Exception exception) { Write(LogSeverity.Error, null, message, exception); }
        public void Error(string product, string message) { Write(LogSeverity.Error, product, message, null); }
        public void Error(string product, string message, Exception exception) { Write(LogSeverity.Error, product, message, exception); }

        public void Fatal(string message) { Write(LogSeverity.Fatal, null, message, null); }
        public void Fatal(string message, Exception exception) { Write(LogSeverity.Fatal, null, message, exception); }
        public void Fatal(string product, string message) { Write(LogSeverity.Fatal, product, message, null); }
        public void Fatal(string product, string message, Exception exception) { Write(LogSeverity.Fatal, product, message, exception); }

        private void Write(LogSeverity severity, string product, string message, Exception exception)
        {
            if (severity < Severity || Severity == LogSeverity.None) return;
            ILog[] logs;
            lock (_logs) logs = _logs.ToArray();
            foreach (var log in logs)
            {
                try { log.Write(severity, product, message, exception); }
                catch (Exception) { /* a broken log must not break the caller */ }
            }
        }
    }

    /// <summary>Appends log lines to a text file (the folder is created when missing).</summary>
    public class LogToFile : ILog
    {
        private readonly object _lock = new object();

        public LogToFile(string fileFullPath) { FileFullPath = fileFullPath; }

        public string FileFullPath { get; private set; }

        /// <summary>Writes a header naming the program, its version, the machine and the time.</summary>
        public void WriteHeader()
        {
            var header = new StringBuilder();
            header.AppendLine(new string('=', 78));
            header.AppendLine("Started " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + RuntimeWrapper.ProductName + " " + RuntimeWrapper.ProductVersion);
            header.AppendLine("Machine " + Environment.MachineName + "  user " + Environment.UserName + "  CLR " + Environment.Version + "  OS " + Environment.OSVersion);
            header.AppendLine(new string('=', 78));
            Append(header.ToString());
        }

        public void Write(LogSeverity severity, string product, string message, Exception exception)
        {
            var line = new StringBuilder();
            line.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(' ').Append(severity.ToString().ToUpperInvariant().PadRight(7));
            if (!string.IsNullOrEmpty(product)) line.Append(" [").Append(product).Append(']');
            line.Append(' ').Append(message);
            if (exception != null) line.AppendLine().Append(exception);
            line.AppendLine();
            Append(line.ToString());
        }

        private void Append(string text)
        {
            lock (_lock)
            {
                try
                {
                    string folder = Path.GetDirectoryName(FileFullPath);
                    if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
                    File.AppendAllText(FileFullPath, text, Encoding.UTF8);
                }
                catch (Exception) { /* logging never throws */ }
            }
        }
    }

    /// <summary>The Windows event log: not available here, so nothing is written.</summary>
    public class LogToEventLog : ILog
    {
        public void Write(LogSeverity severity, string product, string message, Exception exception) { }
    }

    /// <summary>NLog: not shipped here, so nothing is written.</summary>
    public class LogToNLog : ILog
    {
        public void Write(LogSeverity severity, string product, string message, Exception exception) { }
    }
}
