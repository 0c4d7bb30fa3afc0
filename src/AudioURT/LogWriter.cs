using AudioURT.Utility;
using RemoteLogNet;

namespace AudioURT
{
    /// <summary>
    /// Writes the program's log to log.txt beside the program and, while a remote log session is
    /// open, to the remote log too.
    /// </summary>
    public class LogWriter
    {
        public enum LogLevelEnum { Debug, Info, Error }

        private static readonly LogWriter _instance = new LogWriter();
        private readonly TextLogWriter _textLogWriter = new TextLogWriter();
        private RemoteLog _remoteLog;

        public static LogWriter Instance
        {
            get { return _instance; }
        }

        public string RlHirePointId { get; set; }
        public string RlDomain { get; set; }
        public string RlUsername { get; set; }

        public void WriteToLog(string message)
        {
            WriteToLog(message, LogLevelEnum.Info);
        }

        public void WriteToLog(string message, LogLevelEnum level)
        {
            // Background workers log too, so entries are written one at a time.
            lock (this)
            {
                _textLogWriter.WriteLog(level + " - " + message);
                if (_remoteLog != null)
                    _remoteLog.Log(message, (LogLevel)level);
            }
        }

        public void WriteRemoteTrack(string message, string trackId)
        {
            lock (this)
            {
                if (_remoteLog != null)
                    _remoteLog.Track(message, trackId);
            }
        }

        /// <summary>
        /// Opens the remote log session, tagged with the ids of the session that started.
        /// </summary>
        public void RemoteLogInitialize()
        {
            RemoteLogUninitialize();
            lock (this)
            {
                _remoteLog = new RemoteLog(Constants.RL_URT_APPNAME, RlHirePointId, RlDomain, RlUsername);
            }
        }

        public void RemoteLogUninitialize()
        {
            lock (this)
            {
                if (_remoteLog != null)
                {
                    _remoteLog.Close();
                    _remoteLog = null;
                }
            }
        }
    }
}
