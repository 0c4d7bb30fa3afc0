/*
 * Appends timestamped entries to log.txt in the directory of the executing assembly. WriteLog
 * opens the file in append mode for each message and hands the writer to Log. Log writes a header
 * with local time and date, then the message, then a dashed separator.
 */
using System;
using System.Reflection;
using System.IO;

namespace AudioURT.Utility
{
    public class TextLogWriter
    {
        string m_exePath = string.Empty;

        public TextLogWriter()
        {
        }

        public void WriteLog(string logMessage)
        {
            // Recomputed on every call. File.AppendText creates log.txt on the first write if it
            // does not exist.
            m_exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            try
            {
                using (StreamWriter w = File.AppendText(m_exePath + "\\" + "log.txt"))
                {
                    Log(logMessage, w);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public void Log(string logMessage, TextWriter txtWriter)
        {
            try
            {
                txtWriter.Write("\r\nLog Entry : ");
                txtWriter.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(),
                    DateTime.Now.ToLongDateString());
                txtWriter.WriteLine("  :");
                txtWriter.WriteLine("  :{0}", logMessage);
                txtWriter.WriteLine("-------------------------------");
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
