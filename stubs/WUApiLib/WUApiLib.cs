// Stand-in for the Windows Update Agent (WUApiLib), which only Windows has. The pending updates
// are the host description's "updates" not yet installed. An update marked "NotDownloadable"
// never downloads; one marked "FailsToInstall" gives a failing result. Install writes what it
// installed back to the description.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HostStandIn;
using Newtonsoft.Json.Linq;

namespace WUApiLib
{
    public interface IUpdate
    {
        string Title { get; }
        bool IsDownloaded { get; }
    }

    public interface UpdateCollection : IEnumerable
    {
        int Count { get; }
        IUpdate this[int index] { get; }
        int Add(IUpdate value);
    }

    public interface ISearchResult
    {
        UpdateCollection Updates { get; }
    }

    public interface IUpdateSearcher
    {
        ISearchResult Search(string criteria);
    }

    public interface UpdateDownloader
    {
        UpdateCollection Updates { get; set; }
        void Download();
    }

    public interface IUpdateInstallationResult
    {
        int HResult { get; }
    }

    public interface IInstallationResult
    {
        IUpdateInstallationResult GetUpdateResult(int updateIndex);
    }

    public interface IUpdateInstaller
    {
        UpdateCollection Updates { get; set; }
        IInstallationResult Install();
    }

    public class UpdateCollectionClass : UpdateCollection
    {
        private readonly List<IUpdate> _updates = new List<IUpdate>();

        public int Count
        {
            get { return _updates.Count; }
        }

        public IUpdate this[int index]
        {
            get { return _updates[index]; }
        }

        public int Add(IUpdate value)
        {
            _updates.Add(value);
            return _updates.Count - 1;
        }

        public IEnumerator GetEnumerator()
        {
            return _updates.GetEnumerator();
        }
    }

    public class UpdateSessionClass : IUpdateSearcher, ISearchResult, UpdateDownloader, IUpdateInstaller
    {
        // WU_E_INSTALL_NOT_ALLOWED, an install failure the agent reports.
        private const int InstallFailed = unchecked((int)0x80240016);

        public UpdateCollection Updates { get; set; }

        public IUpdateSearcher CreateUpdateSearcher()
        {
            return this;
        }

        public UpdateDownloader CreateUpdateDownloader()
        {
            return new UpdateSessionClass();
        }

        public IUpdateInstaller CreateUpdateInstaller()
        {
            return new UpdateSessionClass();
        }

        public ISearchResult Search(string criteria)
        {
            if (string.IsNullOrWhiteSpace(criteria))
                throw new ArgumentException("The search criteria are empty.", "criteria");
            // Only an empty or blank criteria string is rejected; otherwise the text is ignored,
            // so every update not marked installed is found whatever the criteria ask. The Windows
            // Update Agent filters by the criteria and fails on criteria it cannot parse.
            Updates = new UpdateCollectionClass();
            foreach (JObject update in HostUpdates(HostDescription.Read()).Where(x => !(bool?)x["Installed"] ?? true))
                Updates.Add(new Update((string)update["Title"]));
            // The result is the searcher itself, so a later Search on the same searcher replaces
            // the Updates of an earlier result, whereas the agent returns a separate result for
            // each search.
            return this;
        }

        public void Download()
        {
            JObject host = HostDescription.Read();
            foreach (Update update in Updates)
                update.IsDownloaded = !((bool?)Find(host, update)["NotDownloadable"] ?? false);
        }

        public IInstallationResult Install()
        {
            JObject host = HostDescription.Read();
            List<int> results = new List<int>();
            foreach (Update update in Updates)
            {
                JObject described = Find(host, update);
                bool fails = !update.IsDownloaded || ((bool?)described["FailsToInstall"] ?? false);
                if (!fails)
                    described["Installed"] = true;
                results.Add(fails ? InstallFailed : 0);
            }
            HostDescription.Write(host);
            return new InstallationResult(results);
        }

        private static IEnumerable<JObject> HostUpdates(JObject host)
        {
            return ((JArray)host["updates"] ?? new JArray()).Cast<JObject>();
        }

        private static JObject Find(JObject host, IUpdate update)
        {
            return HostUpdates(host).First(x => (string)x["Title"] == update.Title);
        }

        private class Update : IUpdate
        {
            public Update(string title)
            {
                Title = title;
            }

            public string Title { get; private set; }
            public bool IsDownloaded { get; set; }
        }

        private class InstallationResult : IInstallationResult, IUpdateInstallationResult
        {
            private readonly List<int> _results;
            private int _index;

            public InstallationResult(List<int> results)
            {
                _results = results;
            }

            public int HResult
            {
                get { return _results[_index]; }
            }

            public IUpdateInstallationResult GetUpdateResult(int updateIndex)
            {
                return new InstallationResult(_results) { _index = updateIndex };
            }
        }
    }
}
