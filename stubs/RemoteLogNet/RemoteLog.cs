// Stand-in for the client of the maker's remote logging service, which can't be had here.
// It appends each session's entries to remotelog.txt beside the program instead of sending them.
using System;
using System.IO;

namespace RemoteLogNet
{
    public enum LogLevel { Debug, Info, Error }

    public class RemoteLog
    {
        private readonly string _tag;

        public static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "remotelog.txt"); }
        }

        public RemoteLog(string appName, string hirePointId, string domain, string username)
        {
            _tag = string.Format("{0} hirepoint={1} domain={2} user={3}", appName, hirePointId, domain, username);
            Append("session opened");
        }

        public void Log(string message, LogLevel level)
        {
            Append(level + ": " + message);
        }

        public void Track(string message, string trackId)
        {
            Append("track [" + trackId + "]: " + message);
        }

        public void Close()
        {
            Append("session closed");
        }

        private void Append(string text)
        {
            File.AppendAllText(FilePath, DateTime.Now.ToString("s") + " " + _tag + " " + text + Environment.NewLine);
        }
    }
}
