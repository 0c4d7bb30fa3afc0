using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace AudioURT.Tests
{
    /// <summary>
    /// The data and results files of the service stand-in, which the README test command starts.
    /// </summary>
    static class Service
    {
        public static readonly string Folder = FindFolder();

        private static string FindFolder()
        {
            DirectoryInfo dir = new DirectoryInfo(Ui.Bin);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs", "AssessmentService");
        }

        /// <summary>
        /// Answers from the data file changed by edit until the result is disposed.
        /// </summary>
        public static IDisposable Data(Action<JObject> edit)
        {
            string path = Path.Combine(Folder, "data.json");
            string original = File.ReadAllText(path);
            JObject data = JObject.Parse(original);
            edit(data);
            File.WriteAllText(path, data.ToString());
            return new Restore(() => File.WriteAllText(path, original));
        }

        public static void Setting(JObject data, string name, string value)
        {
            data["Applications"][0]["Properties"].First(x => (string)x["name"] == name)["description"] = value;
        }

        /// <summary>
        /// The entries that the service recorded for a call since the count given.
        /// </summary>
        public static List<JObject> Results(string call, int since = 0)
        {
            string path = Path.Combine(Folder, "results.jsonl");
            if (!File.Exists(path))
                return new List<JObject>();
            return File.ReadAllLines(path).Skip(since).Select(JObject.Parse)
                .Where(x => (string)x["Call"] == call).Select(x => (JObject)x["Entry"]).ToList();
        }

        public static int ResultCount()
        {
            string path = Path.Combine(Folder, "results.jsonl");
            return File.Exists(path) ? File.ReadAllLines(path).Length : 0;
        }

        private sealed class Restore : IDisposable
        {
            private readonly Action _undo;

            public Restore(Action undo)
            {
                _undo = undo;
            }

            public void Dispose()
            {
                _undo();
            }
        }
    }
}
