// Part of the stand-ins for the Windows host (WMI, Windows Update Agent, DirectShow, audio devices):
// reads the host description, the JSON file that describes the Windows machine. URT_HOST names it,
// else host.json beside the program. It is read at each call, so a run can change it.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace HostStandIn
{
    internal static class HostDescription
    {
        public static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("URT_HOST");
                return string.IsNullOrEmpty(path) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "host.json") : path;
            }
        }

        public static JObject Read()
        {
            return JObject.Parse(File.ReadAllText(FilePath));
        }

        public static void Write(JObject host)
        {
            File.WriteAllText(FilePath, host.ToString());
        }

        // A file that the description names, relative to the description's folder.
        public static string Resolve(string file)
        {
            return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(FilePath)), file);
        }
    }
}
