/*
 * Exercises the service calls, the machine identifier, R-score scoring, argument parsing, the
 * speed test, the wave writer and the log writer directly, without the wizard form.
 * AssessmentWebService keeps its identity, session and credential fields in static members, so the
 * constructor resets the log writer and machine id for every test, and each test sets the fields
 * its calls read. Reports sent to the service are counted with Service.ResultCount before a call,
 * and only the results added after that count are read back. Tests that change URT_HOST or open a
 * local HTTP listener undo that in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AudioURT.Models;
using AudioURT.Network;
using AudioURT.SharedServiceWebApi;
using NAudio.Wave;
using Xunit;

namespace AudioURT.Tests
{
    /// <summary>
    /// The calls beneath the jobs, against the service stand-in and this machine.
    /// </summary>
    public class CallTests
    {
        /// <summary>
        /// The identifier the service lists for the applicant and agent, and also the value
        /// UUIDManager is expected to derive from the hardware in the host description.
        /// </summary>
        const string SampleMachine = "9ab8c848-0765-2842-1015-5302b2bad689";

        /// <summary>
        /// xUnit builds a new instance for each test, so these static fields are set again before
        /// every test runs.
        /// </summary>
        public CallTests()
        {
            AssessmentWebService.LogWriter = LogWriter.Instance;
            AssessmentWebService.Uuid = SampleMachine;
        }

        [Fact]
        public void AssessmentWebServiceStartsSessionsAndListsTheirMachines()
        {
            // HirepointId is cleared first because StartSession fills it in from the names and
            // email, and the test expects the service to assign 1001.
            AssessmentWebService.HirepointId = null;
            AssessmentWebService.Firstname = "Ana";
            AssessmentWebService.Lastname = "Lopez";
            AssessmentWebService.Email = "ana.lopez@example.com";
            Assert.NotEmpty(AssessmentWebService.StartSession());
            Assert.Equal("1001", AssessmentWebService.HirepointId);
            Assert.Equal(new[] { SampleMachine }, AssessmentWebService.CheckUUIDApplicant());
            // An email the service doesn't know gives an empty session string, and with the
            // hirepoint cleared again the applicant has no machines.
            AssessmentWebService.Email = "nobody@example.com";
            AssessmentWebService.HirepointId = null;
            Assert.Equal("", AssessmentWebService.StartSession());
            Assert.Empty(AssessmentWebService.CheckUUIDApplicant());

            // Agent sessions go by username, domain and password; a successful start stores the
            // returned id in SessionId and keeps the domain in upper case.
            AssessmentWebService.Username = "jsmith";
            AssessmentWebService.Domain = "corp";
            AssessmentWebService.Password = "Summer2026";
            string session = AssessmentWebService.StartSessionAgent();
            Assert.Equal(session, AssessmentWebService.SessionId);
            Assert.Equal("CORP", AssessmentWebService.Domain);
            Assert.Equal(new[] { SampleMachine }, AssessmentWebService.CheckUUIDAgent());
            // A rejected password gives an empty session string and also clears Username.
            AssessmentWebService.Password = "wrong";
            Assert.Equal("", AssessmentWebService.StartSessionAgent());
            Assert.Equal("", AssessmentWebService.Username);
        }

        [Fact]
        public void AssessmentWebServiceChecksTheVersionAndListsTheUsbDrives()
        {
            // With null arguments CheckVersion still answers; passing true as the third argument
            // makes the answer's Url point at the other installer.
            CheckVersionResult version = AssessmentWebService.CheckVersion(null, null, false);
            Assert.True(version.Succeed);
            Assert.Equal("1.0.0", version.Version);
            Assert.Equal("https://downloads.example/urt-srw/AudioURT-setup.exe", AssessmentWebService.CheckVersion(null, null, true).Url);

            // The manufacturers must come back in exactly this order for the sequence comparison
            // to pass.
            Assert.Equal(new[] { "Kingston", "SanDisk" }, AssessmentWebService.GetAllUSBDetailList(null, null).Select(x => x.Manufacturer));
            Assert.Equal("https://helpdesk.example/applicants/usb-drive-requirements/", AssessmentWebService.GetUSBRequirenentLink());
        }

        [Fact]
        public void AssessmentWebServiceReportsTheAssessmentOfTheSession()
        {
            // The report below must carry the session id that this StartSession call returns.
            AssessmentWebService.HirepointId = "1002";
            string session = AssessmentWebService.StartSession();
            // Earlier tests may have added results of their own, so the count taken here lets
            // Service.Results pick out only this call's report.
            int before = Service.ResultCount();
            AssessmentResult result = AssessmentWebService.ProcessAssessmentInformation(new ProcessERTAssessmentRequest
            {
                Status = "Pass", Rscore = 92.5, URTCamera = "Pass", UrtCameraCount = 1, NetworkConnection = "Pass", IsWindowsUpdated = "Yes"
            });
            Assert.True(result.Succeed);
            Assert.Empty(result.ResultMap);
            // Single() fails if the call sent no report or several. The request sets no Language,
            // so the en-US in the report comes from the call itself.
            Newtonsoft.Json.Linq.JObject report = Service.Results("processERTAssessment", before).Single();
            Assert.Equal(session, (string)report["SessionID"]);
            Assert.Equal("en-US", (string)report["Language"]);
            Assert.Equal(92.5, (double)report["Rscore"]);
        }

        [Fact]
        public void UuidManagerGetsTheMachineIdentifierOfTheHardware()
        {
            // The hardware string begins with values read from the host description; the
            // identifier is derived from it with the API hash and also kept in StoredUuid.
            Assert.StartsWith("BFEBFBFF000906EADell Inc.1.9.1", UUIDManager.GetHardwareString());
            Assert.Equal(SampleMachine, new UUIDManager(Constants.URT_APIHASH).GetUUID());
            Assert.Equal(SampleMachine, UUIDManager.StoredUuid);

            // Hardware that can't be read gives no identifier, not one made from an empty string.
            Environment.SetEnvironmentVariable("URT_HOST", "/nonexistent/host.json");
            try
            {
                // With the description missing, GetUUID gives null while StoredUuid keeps the
                // value from the successful call above.
                Assert.Null(new UUIDManager(Constants.URT_APIHASH).GetUUID());
                Assert.Equal(SampleMachine, UUIDManager.StoredUuid);
            }
            finally
            {
                // Clearing the variable makes HostDescription fall back to host.json beside the
                // program for the tests that follow.
                Environment.SetEnvironmentVariable("URT_HOST", null);
            }
        }

        [Fact]
        public void NewHireWebServiceTellsHiringAboutAnApplicant()
        {
            int before = Service.ResultCount();
            // The notice reaches the service's results under InformStableNetwork, carrying the
            // hirepoint id and success flag as given.
            new NewHireWebService(Constants.URT_APIHASH).InformStableNetwork("1002", true);
            Newtonsoft.Json.Linq.JObject told = Service.Results("InformStableNetwork", before).Single();
            Assert.Equal("1002", (string)told["hirepointId"]);
            Assert.True((bool)told["Success"]);
        }

        /// <summary>
        /// Loopback pings add almost no delay, so each score sits just under its codec's ceiling.
        /// The upper bounds differ by exactly 11 (93.2 against 82.2), which is the G.729
        /// impairment.
        /// </summary>
        [Fact]
        public void GetRScoreScoresTheLoopbackByCodec()
        {
            // G711 has no impairment of its own, and a single ping scores too.
            Assert.InRange(AudioURT.Network.Network.GetRScore("127.0.0.1", CodecType.G711, 1), 88, 93.2);
            // G.729's own impairment is 11.
            Assert.InRange(AudioURT.Network.Network.GetRScore("127.0.0.1", CodecType.DEFAULT, 3), 77, 82.2);
        }

        [Fact]
        public void ArgumentsReadsSwitchesValuesAndFlags()
        {
            // Switches may start with -, -- or /, and a value may follow after a space, = or :,
            // with its quotes removed. Keys are matched without regard to case, so "F" finds -f.
            var arguments = new CommandLine.Utility.Arguments(new[] { "-a", "-f", "Ana", "--l=\"Lopez\"", "/@:a@b.example", "-f", "Ben", "stray", "-e" });
            // A switch with no value reads as "true".
            Assert.Equal("true", arguments["a"]);
            // When -f repeats, the first value is kept and Ben is dropped.
            Assert.Equal("Ana", arguments["F"]);
            Assert.Equal("Lopez", arguments["l"]);
            Assert.Equal("a@b.example", arguments["@"]);
            Assert.Equal("true", arguments["e"]);
            // An absent switch reads as null, not as an empty string.
            Assert.Null(arguments["h"]);

            // A separate value keeps its colons and equals signs.
            arguments = new CommandLine.Utility.Arguments(new[] { "-d", @"C:\Work", "-p", "pa=ss:word" });
            Assert.Equal(@"C:\Work", arguments["d"]);
            Assert.Equal("pa=ss:word", arguments["p"]);
        }

        [Fact]
        public void SpeedTestDownloadsThenUploadsHalfOfIt()
        {
            // Binding to port 0 makes the system pick a free port, which is released at once so
            // that HttpListener can take it.
            int port;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string upload = null;
            // The thread serves exactly two requests: the GET receives a 4 MiB body of 'z', and
            // the upload's posted body is recorded and answered with an empty response.
            Thread server = new Thread(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    HttpListenerContext context = listener.GetContext();
                    byte[] body = new byte[0];
                    if (context.Request.HttpMethod == "GET")
                        body = Enumerable.Repeat((byte)'z', 4 * 1024 * 1024).ToArray();
                    else
                        upload = new StreamReader(context.Request.InputStream).ReadToEnd();
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            server.Start();
            try
            {
                SpeedTest speedTest = new SpeedTest();
                Assert.True(speedTest.GetDownloadSpeed("http://127.0.0.1:" + port + "/download") > 0);
                Assert.True(speedTest.GetUploadSpeed("http://127.0.0.1:" + port + "/upload") > 0);
                // Join waits for the second request, so upload is set before it is read.
                server.Join();
                Assert.Contains("name=\"file\"; filename=\"upload.dat\"", upload);
                // Half of the 4 MiB download, 2 MiB, goes back up inside a multipart field named
                // file.
                Assert.Equal(2 * 1024 * 1024, upload.Count(x => x == 'z'));
            }
            finally
            {
                // Closing the listener releases the port even if an assertion failed first.
                listener.Close();
            }
        }

        [Fact]
        public void WaveFileCreateWritesAPcmWaveFile()
        {
            // 1000 bytes written as 8-bit stereo at 8000 Hz; reading them back through NAudio
            // checks that the header gives that format and the data comes back unchanged.
            string path = Path.GetTempFileName();
            byte[] samples = Enumerable.Range(0, 1000).Select(x => (byte)x).ToArray();
            WaveFile.Create(path, 8000, 8, 2, samples);
            using (WaveFileReader reader = new WaveFileReader(path))
            {
                Assert.Equal(new WaveFormat(8000, 8, 2), reader.WaveFormat);
                byte[] read = new byte[reader.Length];
                reader.Read(read, 0, read.Length);
                Assert.Equal(samples, read);
            }
            File.Delete(path);
        }

        [Fact]
        public void LogWriterWritesTheLogFileAndTheOpenRemoteLog()
        {
            // The log files persist across tests and runs, so a fresh GUID marks this run's lines.
            string mark = Guid.NewGuid().ToString();
            LogWriter log = LogWriter.Instance;
            log.WriteToLog("before " + mark, LogWriter.LogLevelEnum.Error);
            log.RlHirePointId = "1001";
            log.RlDomain = log.RlUsername = null;
            // Only lines written between RemoteLogInitialize and RemoteLogUninitialize reach the
            // remote log, prefixed with hirepoint, domain and user; null domain and user appear
            // empty.
            log.RemoteLogInitialize();
            log.WriteToLog("during " + mark);
            log.WriteRemoteTrack("tracked " + mark, Constants.RL_URT_TRACKID);
            log.RemoteLogUninitialize();
            log.WriteToLog("after " + mark);

            // The local log carries each line's level name, and it is Info when none is given.
            string local = File.ReadAllText(Path.Combine(Ui.Bin, "log.txt"));
            Assert.Contains("Error - before " + mark, local);
            Assert.Contains("Info - after " + mark, local);
            string remote = File.ReadAllText(RemoteLogNet.RemoteLog.FilePath);
            Assert.Contains("URT hirepoint=1001 domain= user= Info: during " + mark, remote);
            Assert.Contains("track [User readiness test]: tracked " + mark, remote);
            Assert.DoesNotContain("before " + mark, remote);
            Assert.DoesNotContain("after " + mark, remote);
        }
    }
}
