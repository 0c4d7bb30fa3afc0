/*
 * Keeps one assessment run's identity and session in static fields, wraps the remote
 * AssessmentServiceCall requests, and runs local checks of Windows Update, network adapters and
 * Wi-Fi authentication. A caller first sets the identity properties: Uuid, Firstname, Lastname and
 * Email for an applicant, or Username, Domain and Password for an agent. It then calls
 * StartSession or StartSessionAgent, which store the service's session id, and later
 * ProcessAssessmentInformation, which sends that id with the measured results. Most methods catch
 * exceptions and hand back a fallback (an empty string, null, "Error" or a failed result) instead
 * of throwing. Several methods take BackgroundWorker and DoWorkEventArgs parameters that their
 * bodies never read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Management;
using AudioURT.Models;
using AudioURT.Services;
using Newtonsoft.Json;
using WUApiLib;
using RemoteLogNet;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.Versioning;
using System.IO;

namespace AudioURT
{
    /// <summary>
    /// Every member is static, so all callers in the process share one identity, one session id and
    /// one log writer.
    /// </summary>
    public static class AssessmentWebService
    {
        /// <summary>
        /// Values run ISA = 1, URTAudio = 2, URTWebcam = 3, and every request built here sends
        /// URTAudio, so the service always receives 2 as the assessment id.
        /// </summary>
        enum AssessmentId { ISA=1, URTAudio, URTWebcam };

		private static AudioURTForm _formAudioURT;
		public static AudioURTForm FormAudioURT { get { return _formAudioURT; } set { _formAudioURT = value; } }

        private static string _uuid;
        private static string _sessionId;
        /// <summary>
        /// A run starts as an applicant and not an employee until a caller changes these flags.
        /// </summary>
        private static bool _isApplicant = true;
        private static bool _isEmployee = false;
        private static bool _cmdLineSuccess = false;

        private static string _firstname;
        private static string _lastname;
        private static string _email;
        /// <summary>
        /// StartSession sends "0" when this is empty. A successful applicant session replaces it
        /// with the service's ApplicantId, and an agent session or any failed session empties it.
        /// </summary>
        private static string _hirepointId;
        /// <summary>
        /// After a session call these no longer hold what the caller typed: a successful agent
        /// session swaps in the AD user and domain the service returns, and an applicant session or
        /// a failure empties them.
        /// </summary>
        private static string _username;
        private static string _domain;
        private static string _password;

        /// <summary>
        /// Must be assigned before any method that logs is called, since those methods call
        /// WriteToLog on it directly, including from inside their catch blocks.
        /// </summary>
        private static LogWriter _logWriter;
        private static RemoteLog _remoteLog;

        public static LogWriter LogWriter { get => _logWriter; set => _logWriter = value; }

        public static RemoteLog RemoteLog { get => _remoteLog; set => _remoteLog = value; }

        //------------------------------------------------------------------------------
        // SessionId
        //------------------------------------------------------------------------------
        public static String SessionId
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }
        //------------------------------------------------------------------------------
        // UUID
        //------------------------------------------------------------------------------
        public static String Uuid
        {
            // Sent by StartSession, StartSessionAgent and ProcessAssessmentInformation, so it has
            // to be set before any of them runs.
            get { return _uuid; }
            set { _uuid = value; }
        }
        //------------------------------------------------------------------------------
        // IsApplicant
        //------------------------------------------------------------------------------
        public static bool IsApplicant
        {
            get { return _isApplicant; }
            set { _isApplicant = value; }
        }
        //------------------------------------------------------------------------------
        // IsEmployee
        //------------------------------------------------------------------------------
        public static bool IsEmployee
        {
            get { return _isEmployee; }
            set { _isEmployee = value; }
        }
        //------------------------------------------------------------------------------
        // CmdLineSuccess
        //------------------------------------------------------------------------------
        public static bool CmdLineSuccess
        {
            get { return _cmdLineSuccess; }
            set { _cmdLineSuccess = value; }
        }

        //------------------------------------------------------------------------------
        // Firstname
        //------------------------------------------------------------------------------
        public static String Firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }
        //------------------------------------------------------------------------------
        // Lastname
        //------------------------------------------------------------------------------
        public static String Lastname
        {
            get { return _lastname; }
            set { _lastname = value; }
        }
        //------------------------------------------------------------------------------
        // Email
        //------------------------------------------------------------------------------
        public static String Email
        {
            get { return _email; }
            set { _email = value; }
        }
        //------------------------------------------------------------------------------
        // HirepointId
        //------------------------------------------------------------------------------
        public static String HirepointId
        {
            get { return _hirepointId; }
            set { _hirepointId = value; }
        }
        //------------------------------------------------------------------------------
        // Username
        //------------------------------------------------------------------------------
        public static String Username
        {
            get { return _username; }
            set { _username = value; }
        }
        //------------------------------------------------------------------------------
        // Domain
        //------------------------------------------------------------------------------
        public static String Domain
        {
            get { return _domain; }
            set { _domain = value; }
        }
        //------------------------------------------------------------------------------
        // Password
        //------------------------------------------------------------------------------
        public static string Password
        {
            // Read only by StartSessionAgent, which puts it in the AgentLogin. Neither session
            // method changes it.
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// Members are numbered from 1 in declaration order, so CheckNetworkConnection is 12.
        /// Nothing in this class switches on these values.
        /// </summary>
        public enum AssessmentType
        {
            GetUUID = 1,
            CheckVersion,
            StartSession,
            StartSessionAgent,
            ProcessAssessmentInfo,
            GetRequirementUrl,
            CheckUUIDApplicant,
            CheckUUIDAgent,
            GetUSBDetailList,
            CheckWindowsUpdate,
            DownloadWindowsUpdate,
            CheckNetworkConnection
        }

        //------------------------------------------------------------------------------
        // Check Version
        //------------------------------------------------------------------------------
        public static CheckVersionResult CheckVersion(BackgroundWorker worker, 
                                            DoWorkEventArgs e, bool checkSRW)    
        {
            // Version and Url are copied from the service reply whatever the outcome, so a caller
            // can point the user at the server's build. Succeed is true only on an exact string
            // match, and any exception leaves it false.
            CheckVersionResult result = new CheckVersionResult();
            try
            {
                _logWriter.WriteToLog("CheckVersion started");                

                // The request id chooses which record the service reports: 6 when checkSRW is
                // true, otherwise 2.
                GetVersionRequest getVersionRequest = new GetVersionRequest() { ID = checkSRW ? 6:2 };                
                GetVersionRequest getVersionResult = AssessmentServiceCall.GetVersion(getVersionRequest);
                string strVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
                _logWriter.WriteToLog("CheckVersion - prodVersion: " + strVersion + " - version: " + getVersionResult.Version + " - url: " + getVersionResult.URL);

                result.Version = getVersionResult.Version;
                result.Url = getVersionResult.URL;

                if (strVersion.Equals(getVersionResult.Version))
                {                    
                    result.Succeed = true;

                }
                else
                {
                    result.Succeed = false;
                }
                
                return result;
            }
            catch (Exception ex)
            {
                _logWriter.WriteToLog("CheckVersion exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
                result.Succeed = false;
                return result;
            }
        }
        //------------------------------------------------------------------------------
        // Start Session
        //------------------------------------------------------------------------------
        public static string StartSession()
        {
            SessionInfo session;
            try
            {
                _logWriter.WriteToLog("StartSession started");
                // Identity fields come from whatever the properties hold at this moment. The "0"
                // fallback means the service always receives a HirepointId.
                StartSessionRequest startSessionRequest = new StartSessionRequest()
                {
                    AssessmentId = (int)AssessmentId.URTAudio,
                    UuId = _uuid,
                    HirepointId =  string.IsNullOrEmpty(_hirepointId) ? "0" : _hirepointId,
                    Email = _email,
                    FirstName = _firstname,
                    LastName = _lastname
                };

                // The Valid flag alone decides the outcome. A null reply would throw at the Valid
                // check and end in the catch, which also returns "".
                session = AssessmentServiceCall.startSession(startSessionRequest);

                if (session.Valid == true)
                {
                    _logWriter.WriteToLog("StartSession OK. Id: " + session.SessionId + " - ApplicantID: " + session.ApplicantId + " - ADDomain: " + session.AgentADDomain + " - ADUser: " + session.AgentADUser);
                    // The stored id is what ProcessAssessmentInformation later sends, and clearing
                    // the agent fields leaves the state describing an applicant session only.
                    _sessionId = session.SessionId;
                    _hirepointId = session.ApplicantId;
                    _username = string.Empty;
                    _domain = string.Empty;
                }
                else
                {
                    // _sessionId is not touched on failure, so an id from an earlier session
                    // survives. Callers should test the returned string, not the SessionId
                    // property.
                    _hirepointId = string.Empty;
                    _username = string.Empty;
                    _domain = string.Empty;
                    _logWriter.WriteToLog("StartSession Fail. Id: " + session.SessionId + " - ApplicantID: " + session.ApplicantId + " - ADDomain: " + session.AgentADDomain + " - ADUser: " + session.AgentADUser, LogWriter.LogLevelEnum.Error);
                    return "";
                }

                // Equal to session.SessionId here. An empty string is the only failure signal,
                // both for a rejected session and for an exception.
                return _sessionId;
            }
            catch (Exception ex)
            {
                _logWriter.WriteToLog("StartSession exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
                return "";
            }            
        }

        //-------------------------------------------------------------------------------------------
        // StartSessionAgent
        //-------------------------------------------------------------------------------------------
        public static string StartSessionAgent()
        {
            SessionInfo session;
            try
            {
                _logWriter.WriteToLog("StartSessionAgent started");

                // Credentials are the ones stored through the Username, Domain and Password
                // properties before this call.
                AgentLogin agentLogin = new AgentLogin();
                agentLogin.username = _username;
                agentLogin.domain = _domain;
                agentLogin.password = _password;

                // The log line names the user and domain. The password goes only into the request.
                _logWriter.WriteToLog("StartSessionAgent - User: " + agentLogin.username + " - Domain: " + agentLogin.domain);

                StartSessionAgentRequest startSessionAgentRequest = new StartSessionAgentRequest()
                {
                    agentLogin = agentLogin,
                    uuId = _uuid,
                    assessmentId = (int)AssessmentId.URTAudio
                };

                session = AssessmentServiceCall.StartSessionAgent(startSessionAgentRequest);

                if (session.Valid == true)
                {
                    _logWriter.WriteToLog("StartSessionAgent OK. Id: " + session.SessionId + " - ApplicantID: " + session.ApplicantId + " - ADDomain: " + session.AgentADDomain + " - ADUser: " + session.AgentADUser);
                    // The service's AD user and domain overwrite the typed values, so later calls
                    // such as CheckUUIDAgent use the names the service resolved.
                    _sessionId = session.SessionId;
                    _hirepointId = string.Empty;
                    _username = session.AgentADUser;
                    _domain = session.AgentADDomain;
                }
                else
                {
                    // Failure clears all identity fields, so a retry needs Username and Domain set
                    // again.
                    _hirepointId = string.Empty;
                    _username = string.Empty;
                    _domain = string.Empty;
                    _logWriter.WriteToLog("StartSessionAgent Fail. Id: " + session.SessionId + " - ApplicantID: " + session.ApplicantId + " - ADDomain: " + session.AgentADDomain + " - ADUser: " + session.AgentADUser, LogWriter.LogLevelEnum.Error);
                    return "";
                }

                return _sessionId;
            }
            catch (Exception ex)
            {
                _logWriter.WriteToLog("StartSessionAgent exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
                return "";
            }
        }

        //-------------------------------------------------------------------------------------------
        // ProcessAssessmentInformation
        //-------------------------------------------------------------------------------------------
        public static AssessmentResult ProcessAssessmentInformation(ProcessERTAssessmentRequest data)
        {
            // A fresh request is built instead of forwarding data. Session id, assessment type,
            // language and UUID come from this class, and only the measured fields are copied from
            // data, so any SessionID or UUID the caller put in data is ignored.
            AssessmentResult result = new AssessmentResult();
            
            try
            {
                ProcessERTAssessmentRequest dataRequest = new ProcessERTAssessmentRequest();
                ProcessISAAssessmentResponse dataResponse;

                // Null unless StartSession or StartSessionAgent has succeeded earlier in the run.
                dataRequest.SessionID = _sessionId;
                dataRequest.AssessmentType = (int)AssessmentId.URTAudio;
                dataRequest.Language = "en-US";
                dataRequest.Status = data.Status;
                dataRequest.AgreeToFixSystem = data.AgreeToFixSystem;
                dataRequest.Rscore = data.Rscore;
                dataRequest.UUID = _uuid;
                dataRequest.DownloadSpeed = data.DownloadSpeed;
                dataRequest.UploadSpeed = data.UploadSpeed;
                dataRequest.URTCamera = data.URTCamera;
                dataRequest.UrtCameraCount = data.UrtCameraCount;
                dataRequest.Usbdetail = data.Usbdetail;
                dataRequest.NetworkConnection = data.NetworkConnection;
                dataRequest.IsWindowsUpdated = data.IsWindowsUpdated;
                
                dataResponse = AssessmentServiceCall.ProcessERTAssessment(dataRequest);

                // Any Valid other than true counts as failure. Each pair in
                // MinimumRequirementForErrors is copied into result.ResultMap and also folded into
                // a single log line.
                if (dataResponse.Valid != true)
                {
                    var key = string.Empty;
                    var values = string.Empty;
                    result.Succeed = false;
                    // With two errors, keys A and B and descriptions x and y, the log reads
                    // "ProcessAssessmentInformation Failed (2) -> type: A | type: B |  -
                    // description: x | description: y | ".
                    string textLog = "ProcessAssessmentInformation Failed (" + dataResponse.MinimumRequirementForErrors.Count().ToString() + ") -> ";
                    // Count() is the LINQ extension and is evaluated again on every loop test.
                    for (int i = 0; i < dataResponse.MinimumRequirementForErrors.Count(); i++)
                    {
                        key = key + "type: " + dataResponse.MinimumRequirementForErrors[i].Key + " | ";
                        values = values + "description: " + dataResponse.MinimumRequirementForErrors[i].Value + " | ";
                        result.ResultMap.Add(dataResponse.MinimumRequirementForErrors[i].Key, dataResponse.MinimumRequirementForErrors[i].Value);
                    }
                    textLog = textLog + key + " - " + values;
                    _logWriter.WriteToLog(textLog, LogWriter.LogLevelEnum.Error);

                    return result;
                }

                _logWriter.WriteToLog("ProcessAssessmentInformation OK");
                result.Succeed = true;
                return result;
            }
            catch (Exception ex)
            {
                // The log gets the stack trace and inner exception, while ResultMap gets only the
                // short message under one fixed key, which is what a caller showing ResultMap will
                // display.
                _logWriter.WriteToLog("ProcessAssessmentInformation exception: " + ex.StackTrace + "             " + ex.InnerException, LogWriter.LogLevelEnum.Error);
                result.Succeed = false;                
                result.ResultMap.Add("ProcessAssessmentInformation exception", ex.Message);
                return result;
            }
            
        }

        //-------------------------------------------------------------------------------------------
        // GetAllUSBDetailList
        //-------------------------------------------------------------------------------------------
        public static List<GetUSBConfigRequest> GetAllUSBDetailList(BackgroundWorker worker,
                                            DoWorkEventArgs e)
        {
            // Starting with an empty list means a thrown exception yields an empty list instead of
            // null. A null reply from the service is still passed on as null.
            List<GetUSBConfigRequest> getUSBReq = new List<GetUSBConfigRequest>();

            try
            {
                _logWriter.WriteToLog("Getting list of allowed USB configurations");
                getUSBReq = AssessmentServiceCall.GetUSBConfigurationList();
                return getUSBReq;
            }
            catch
            {
                // The exception is swallowed without being logged.
                return getUSBReq;
            }
        }

        //-------------------------------------------------------------------------------------------
        // UsbRequirenentLinkWindow
        //-------------------------------------------------------------------------------------------        
        public static string GetUSBRequirenentLink(BackgroundWorker worker,
                                                   DoWorkEventArgs e)
        {
            try
            {
                // The log text is the same as in GetAllUSBDetailList, so the log alone does not
                // tell these two calls apart.
                _logWriter.WriteToLog("Getting list of allowed USB configurations");
                // If the service answers null, the access throws, and the method returns an empty
                // string.
                string url = AssessmentServiceCall.getUSBRequirementLink(new GetUSBRequirementRequest { AppID = 1 }).Description;
                return url;
            }
            catch
            {
                return "";
            }

        }

        //-------------------------------------------------------------------------------------------
        // CheckWindowsUpdate
        //-------------------------------------------------------------------------------------------
        public static string GetWindowsUpdateCount(BackgroundWorker worker,
                                                   DoWorkEventArgs e,
                                                   string windowsQuery)
        {
            try
            {
                    // The result answers whether the machine is up to date: "No" when
                    // windowsQuery, passed unchanged as Windows Update Agent search criteria,
                    // matches at least one update, "Yes" when it matches none, and "Error" when
                    // creating the session or searching throws.
                    UpdateSessionClass u = new UpdateSessionClass();
                    ISearchResult r = u.CreateUpdateSearcher().Search(windowsQuery);
                    if (r.Updates.Count > 0)
                        return "No";
                    else
                        return "Yes";
            }
            catch
            {
                return "Error";
            }
        }
        //-------------------------------------------------------------------------------------------
        // DownloadWindowsUpdate
        //-------------------------------------------------------------------------------------------
        public static string DownloadWindowsUpdate(BackgroundWorker worker,
                                                   DoWorkEventArgs e,
                                                   string windowsQuery)
        {
            // Returns an empty string when nothing matched or every install succeeded, one "Failed
            // : " line per update whose install result has a non-zero HResult, and a fixed error
            // text if any step throws.
            string info = "";
            try
            {
                UpdateSessionClass u = new UpdateSessionClass();
                ISearchResult r = u.CreateUpdateSearcher().Search(windowsQuery);
                
                if (r.Updates.Count > 0)
                {
                    // Download runs synchronously for every update the search found before
                    // anything is installed.
                    UpdateDownloader downloader = u.CreateUpdateDownloader();
                    downloader.Updates = r.Updates;
                    downloader.Download();
                    UpdateCollection updateCollection = new UpdateCollectionClass();
                    // Only updates reported as downloaded go to the installer, so a failed
                    // download does not block the rest. Updates that failed to download do not
                    // appear in info.
                    foreach (IUpdate update in r.Updates)
                    {
                        if (update.IsDownloaded)
                        {
                            updateCollection.Add(update);
                        }
                    }
                    IUpdateInstaller installer = u.CreateUpdateInstaller();
                    installer.Updates = updateCollection;
                    // Install blocks until all handed-over updates are processed. If it throws,
                    // for example without the rights to install, the catch returns the fixed error
                    // text.
                    IInstallationResult installationResult = installer.Install();
                    // GetUpdateResult(i) is indexed by position in the collection given to the
                    // installer, so index i names the same update in both. With three found, two
                    // downloaded and the second install failing, info is "Failed : " plus that
                    // update's title and a newline.
                    for (int i = 0; i < updateCollection.Count; i++)
                    {
                        if (installationResult.GetUpdateResult(i).HResult != 0)
                        {
                            info = info + "Failed : " + updateCollection[i].Title + "\n";
                        }
                    }
                    return info;

                }
                else
                    return info;
            }

            catch 
            {
                return "Error occured while installing the updates";
            }
        }

        //-------------------------------------------------------------------------------------------
        // CheckNetworkConnection
        //-------------------------------------------------------------------------------------------
        public static string CheckNetworkConnection(BackgroundWorker worker,
                                                   DoWorkEventArgs e)
        {            
            // The first field is "No" only when the preferred connection is LAN, so both "WIFI"
            // and "Unknown" give "Yes". Wi-Fi preferred plus a connected USB adapter gives
            // "Yes,Yes " with GetDongle's trailing space, and LAN with no USB adapter gives
            // "No,No".
            var wifiLanData = getWifiLAN();
            string networkType = wifiLanData.UsedConnection;
            string dongleDetails = GetDongle();
            string networkResult = (networkType == "LAN"? "No": "Yes") + "," + dongleDetails;
            return networkResult;
        }
        public static string GetDongle()
        {
            // Reports whether any USB-attached network adapter is connected. It collects every
            // Win32_NetworkAdapter entry that has a PNPDeviceID, then looks for one that is
            // connected and whose device id starts with "usb".
            List<DongleDetails> usageLi = new List<DongleDetails>();
            bool dongleNetConnectionFlag = false;
            ManagementObjectSearcher searcher =
new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter");

            ManagementObjectCollection queryCollection = searcher.Get();
            foreach (ManagementObject mo in queryCollection)
            {
                DongleDetails dongleDetails = new DongleDetails();

                if (mo["PNPDeviceID"] != null)// This line fetches only Network adapters, Otherwise cast error occurs
                {
                    dongleDetails.PNPDeviceID = mo["PNPDeviceID"].ToString();
                    // Convert.ToInt16 turns a null status into 0, so an adapter without a status
                    // never counts as connected.
                    dongleDetails.NetConnectionStatus = Convert.ToInt16(mo["NetConnectionStatus"]);
                    usageLi.Add(dongleDetails);

                }
            }

            foreach (DongleDetails usage in usageLi)
            {
                // NetConnectionStatus 2 is the WMI value for Connected. The first three characters
                // of the device id are compared after lowercasing, so "USB\VID_..." matches, and
                // the loop stops at the first hit.
                if (usage.NetConnectionStatus == 2 && usage.PNPDeviceID.ToLower().Substring(0, 3) == "usb")
                {
                    dongleNetConnectionFlag = true;
                    break;
                }
            }
            if (dongleNetConnectionFlag == true)
            {
                // The returned text carries a trailing space, so a caller comparing with "Yes" has
                // to trim it.
                return ("Yes ");
            }
            else
            {
                return ("No");
            }
        }
        public static WifiLanStatus getWifiLAN() 
        {
            // These defaults are what a caller gets when no IP-enabled adapter has a known medium:
            // both flags false, UsedConnection "Unknown" and Auth "N/A".
            WifiLanStatus r = new WifiLanStatus();
            r.LanActive = false;
            r.WifiActive = false;
            r.UsedConnection = "Unknown";
            r.Auth = "N/A";
            ManagementObjectSearcher s = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = true");
            // Adapters are sorted by IPConnectionMetric, lowest first. With Wi-Fi at metric 35 and
            // Ethernet at 25, Ethernet is visited first and UsedConnection becomes "LAN", though
            // WifiActive still turns true when the Wi-Fi adapter is reached.
            List<ManagementObject>.Enumerator e = s.Get().Cast<ManagementObject>().OrderBy(x => x["IPConnectionMetric"]).ToList().GetEnumerator();
            while (e.MoveNext()) {
                ManagementObject m = e.Current;
                // An adapter that no Win32_NetworkAdapter matches on InterfaceIndex is skipped.
                ManagementObject o = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter WHERE InterfaceIndex = " + m["InterfaceIndex"]).Get().OfType<ManagementObject>().FirstOrDefault();
                if (o == null) continue;
                // The medium lookup runs in the local machine's root\WMI namespace, which is
                // separate from the default namespace used by the adapter queries.
                ManagementScope n = new ManagementScope(@"\\.\ROOT\WMI");
                string adapterName = Convert.ToString(o["Name"]).Replace("\\", "\\\\").Replace("'", "\\'");
                ObjectQuery q = new ObjectQuery("SELECT * FROM MSNdis_PhysicalMediumType WHERE InstanceName = '" + adapterName + "'");
                // The medium type comes from the root\WMI namespace, matched on the adapter name,
                // and the name is escaped first so that backslashes and quotes stay inside the WQL
                // string literal. An adapter with no MSNdis_PhysicalMediumType instance, such as a
                // VPN adapter, is skipped.
                ManagementObject medium = new ManagementObjectSearcher(n, q).Get().OfType<ManagementObject>().FirstOrDefault();
                if (medium == null) continue;
                int v = Convert.ToInt32(medium["NdisPhysicalMediumType"]);
                // UsedConnection is set only while it is still "Unknown", so the first WIFI or LAN
                // adapter in metric order, the one Windows prefers, decides it.
                switch(v)
                {
                    // Only medium types 9 and 0 set a flag. Any other value leaves UsedConnection
                    // as it was.
                    case 9: // WIFI
                        r.WifiActive = true;
                        // netsh is run once per Wi-Fi adapter, and the last Wi-Fi adapter visited
                        // sets Auth.
                        r.Auth = getWifiAuth();
                        if (r.UsedConnection == "Unknown") r.UsedConnection = "WIFI";
                        break;
                    case 0: // LAN
                        r.LanActive = true;
                        if (r.UsedConnection == "Unknown") r.UsedConnection = "LAN";
                        break;
                }
            }
            return r;
        }

        public static string getWifiAuth() 
        {
            // Runs "netsh wlan show interfaces" with no window, reads its whole standard output,
            // and returns the text after the colon on the first line containing "Authentication",
            // or "N/A" when no such line exists.
            var output = "";
            var Query = "wlan show interfaces";
            var pStartInfo = new ProcessStartInfo("netsh", Query);
            pStartInfo.RedirectStandardOutput = true;
            pStartInfo.UseShellExecute = false;
            pStartInfo.CreateNoWindow = true;
            // ReadToEnd blocks until netsh closes its output, so the full report is read before
            // any parsing.
            using (Process P = Process.Start(pStartInfo))
            using (StreamReader reader = P.StandardOutput) {
                output = reader.ReadToEnd();
            }
            if (output.IndexOf("Authentication") > -1) {
                // Only the first matching line counts, even with several Wi-Fi interfaces. A line
                // "    Authentication : WPA2-Personal\r" yields "WPA2-Personal" because Trim also
                // removes the carriage return left by splitting on '\n'.
                output = output.Split('\n').FirstOrDefault(l => l.Contains("Authentication"));
                output = output.Substring(output.IndexOf(":") + 1).Trim();
            } else output = "N/A";
            return output;
        }

        //-------------------------------------------------------------------------------------------
        // UsbRequirenentLink

        public static string GetUSBRequirenentLink()
        {
            // Sends the same request as the overload that takes worker arguments, for callers
            // without them, and likewise turns any failure into an empty string.
            try
            {
                _logWriter.WriteToLog("Getting list of allowed USB configurations");
                string url = AssessmentServiceCall.getUSBRequirementLink(new GetUSBRequirementRequest { AppID = 1 }).Description;
                return url;
            }
            catch
            {
                return "";
            }

        }

        public static List<string> CheckUUIDApplicant()
        {
            try
            {
                // Looks up UUIDs by the stored first name, last name and email. Whatever list the
                // service returns, possibly empty, is passed through, and null marks a call that
                // threw.
                var response = AssessmentServiceCall.GetUUIDApplicant(new GetUUIDApplicantRequest { FirstName = _firstname, LastName = _lastname, Email = _email});
                return response;
                
            }
            catch
            {
                return null;
            }
        }
        public static List<string> CheckUUIDAgent()
        {
            try
            {
                // Uses _username and _domain as they stand, which after a successful
                // StartSessionAgent are the AD names from the service rather than the typed ones,
                // so the call order changes what is sent.
                var response = AssessmentServiceCall.GetUUIDAgent(new GetUUIDAgentRequest { User = _username, Domain= _domain});
                return response;

            }
            catch
            {
                return null;
            }
        }
    }
}
