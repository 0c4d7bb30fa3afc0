/*
 * Drives the wizard form the way a user would, through the Ui helper. Each test runs inside Ui.Run
 * and builds a Ui, with or without command-line switches. It then moves through the pages with
 * Next, GoTo, Type, Click and Tick, and checks which controls show and whether Next is enabled.
 * Ui.Host edits the host description the form reads, and Service.Data edits the service's data
 * inside a using block, so a test can change the hardware or the settings. Reports and hiring
 * notices are read back with Service.Results after a count taken before the run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AudioURT;
using Microsoft.Win32;
using NAudio.Wave;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AudioURT.Tests
{
    /// <summary>
    /// One test a job that lives in the form, driven as a user would.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// The identifier the form is expected to get for this machine and send in its reports.
        /// </summary>
        const string SampleMachine = "9ab8c848-0765-2842-1015-5302b2bad689";

        [Fact]
        public void StartShowsTheWelcomePageAndStartsSessionsFromTheCommandLine()
        {
            Ui.Run(() =>
            {
                // With no switches the form opens on the welcome page with Next enabled, and Next
                // leads to the applicant fields instead of the employee ones.
                using (Ui ui = new Ui())
                {
                    Assert.Same(ui.PageOf("WizardPageWelcome"), ui.Page);
                    Assert.True(ui.Wizard.NextEnabled);
                    ui.Next();
                    Assert.Same(ui.PageOf("WizardPageInfoInput"), ui.Page);
                    Assert.True(ui.Shown("txtFirstname") && ui.Shown("txtEmail"));
                    Assert.False(ui.Shown("txtUsername"));
                }
                // With Ui.Ana's arguments the session starts while the form loads, so the first
                // Next skips the login and goes straight to device selection.
                using (Ui ui = new Ui(Ui.Ana))
                {
                    Assert.False(string.IsNullOrEmpty(AssessmentWebService.SessionId));
                    Assert.Equal("1001", AssessmentWebService.HirepointId);
                    ui.Next();
                    Assert.Same(ui.PageOf("WizardPageSelectDevice"), ui.Page);
                }
                using (Ui ui = new Ui("-a", "-h", "1001"))
                {
                    // The session starts by hirepoint id; the machine check has no names to go by.
                    Assert.Equal("1001", AssessmentWebService.HirepointId);
                    Assert.True(ui.Shown("lblISAnotFound"));
                }
                // With -e and credentials on the command line, an agent session starts at load,
                // the domain is stored in upper case, and Next skips the login.
                using (Ui ui = new Ui("-e", "-u", "jsmith", "-d", "corp", "-p", "Summer2026"))
                {
                    Assert.False(string.IsNullOrEmpty(AssessmentWebService.SessionId));
                    Assert.Equal("CORP", AssessmentWebService.Domain);
                    ui.Next();
                    Assert.Same(ui.PageOf("WizardPageSelectDevice"), ui.Page);
                }
            });
        }

        [Fact]
        public void LoadGetsTheMachineIdChecksTheVersionAndReadsTheSettings()
        {
            // The service's latest version is set below the program's and the minimum R score is
            // set to 65; the form reads both while loading.
            using (Service.Data(data =>
            {
                data["Versions"][0]["Version"] = "0.9.0";
                Service.Setting(data, "r score min value", "65");
            }))
            {
                Ui.Run(() =>
                {
                    using (Ui ui = new Ui(Ui.Ana))
                    {
                        Assert.Equal(SampleMachine, AssessmentWebService.Uuid);
                        // An outdated program shows the version error and its download link, keeps
                        // Next disabled and starts no session, but the settings are still read, as
                        // the 65 on the R-score label shows.
                        Assert.True(ui.Shown("lblMessageError") && ui.Shown("lnkVersionError"));
                        Assert.Equal("https://downloads.example/urt/AudioURT-setup.exe", ui.Get<LinkLabel>("lnkVersionError").Links[0].LinkData);
                        Assert.False(ui.Wizard.NextEnabled);
                        Assert.Null(AssessmentWebService.SessionId);
                        Assert.Equal("65", ui.Text("lblMinRScore"));
                    }
                });
            }
            // Hardware that can't be read gives no machine id, and the start ends on the ISA message.
            Ui.Run(() =>
            {
                // The variable points at a missing file, so no identifier can be made from the
                // hardware, and Uuid reads "1".
                Environment.SetEnvironmentVariable("URT_HOST", "/nonexistent/host.json");
                using (Ui ui = new Ui(Ui.Ana))
                {
                    Assert.Equal("1", AssessmentWebService.Uuid);
                    Assert.True(ui.Shown("lblISAnotFound"));
                    Assert.False(ui.Wizard.NextEnabled);
                }
            });
        }

        [Fact]
        public void ApplicantLoginStartsTheSessionAndChecksTheMachine()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui())
                {
                    ui.Next();
                    ui.Type("txtFirstname", "Ana");
                    ui.Type("txtLastname", "Lopez");
                    // Next stays disabled until the email field also has text.
                    Assert.False(ui.Wizard.NextEnabled);
                    // An email the service rejects shows the session error and keeps the login
                    // page.
                    ui.Type("txtEmail", "ana@wrong.example");
                    ui.Next();
                    Assert.True(ui.Shown("lblStartSessionError"));
                    Assert.Same(ui.PageOf("WizardPageInfoInput"), ui.Page);

                    // This applicant gets a session, but this machine isn't among theirs, so the
                    // ISA error shows with its link, and the earlier session error is hidden
                    // again.
                    ui.Type("txtFirstname", "Ben");
                    ui.Type("txtLastname", "Okafor");
                    ui.Type("txtEmail", "ben.okafor@example.com");
                    ui.Next();
                    Assert.True(ui.Shown("lblLoginScreenISAError") && ui.Shown("linkLabelLoginISA"));
                    Assert.False(ui.Shown("lblStartSessionError"));
                    Assert.Same(ui.PageOf("WizardPageInfoInput"), ui.Page);

                    // Names and an email that differ only in case still match the first applicant,
                    // and Next moves on to device selection.
                    ui.Type("txtFirstname", "ana");
                    ui.Type("txtLastname", "LOPEZ");
                    ui.Type("txtEmail", "Ana.Lopez@example.com");
                    ui.Next();
                    Assert.Same(ui.PageOf("WizardPageSelectDevice"), ui.Page);
                }
            });
        }

        [Fact]
        public void EmployeeLoginStartsTheAgentSessionAndChecksTheMachine()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui("-e"))
                {
                    ui.Next();
                    // With -e the login page shows username, domain and password in place of the
                    // applicant fields.
                    Assert.True(ui.Shown("txtUsername") && ui.Shown("txtDomain") && ui.Shown("txtPassword"));
                    Assert.False(ui.Shown("txtFirstname"));
                    ui.Type("txtUsername", "jsmith");
                    ui.Type("txtDomain", "CORP");
                    // Next also waits for a password.
                    Assert.False(ui.Wizard.NextEnabled);
                    ui.Type("txtPassword", "wrong");
                    ui.Next();
                    // A wrong password gives this fixed message and keeps the login page.
                    Assert.Equal("Error starting session. Please verify the data entered and try again.", ui.Text("lblMessageError"));
                    Assert.Same(ui.PageOf("WizardPageInfoInput"), ui.Page);

                    // This user logs in, but this machine isn't listed for them, so the ISA error
                    // shows with its link.
                    ui.Type("txtUsername", "mlee");
                    ui.Type("txtPassword", "Winter2026");
                    ui.Next();
                    Assert.True(ui.Shown("lblLoginScreenISAError") && ui.Shown("linkLabelLoginISA"));
                    Assert.Same(ui.PageOf("WizardPageInfoInput"), ui.Page);

                    ui.Type("txtUsername", "jsmith");
                    ui.Type("txtPassword", "Summer2026");
                    ui.Next();
                    Assert.Same(ui.PageOf("WizardPageSelectDevice"), ui.Page);
                    // After a successful login the username stays set for the rest of the run.
                    Assert.Equal("jsmith", AssessmentWebService.Username);
                }
            });
        }

        [Fact]
        public void DevicePageListsTheDevicesAndTheSkipBoxJumpsToTheNetworkPage()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    ui.Next();
                    // The host's default playback and capture devices are preselected. The master
                    // slider shows the endpoint volume as a whole percent, truncated, so 0.755
                    // would read 75.
                    ComboBox playback = ui.Get<ComboBox>("cboBoxPlaybackDevice");
                    Assert.Equal("Speakers (Realtek High Definition Audio)", playback.SelectedItem.ToString());
                    Assert.Equal("Microphone (Realtek High Definition Audio)", ui.Get<ComboBox>("cboBoxRecDevice").SelectedItem.ToString());
                    Assert.Equal((int)(WinAudio.PlaybackDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100), ui.Get<TrackBar>("trackBarMasterVol").Value);
                    Assert.False(ui.Shown("lblNoAudioError"));

                    // Ticking the skip box shows one alert and makes Next jump from device
                    // selection straight to the network page.
                    ui.Tick("chkSkipAudioCheck");
                    Assert.Equal(new[] { "Message alert" }, ui.MessageBoxes);
                    ui.Next();
                    Assert.Same(ui.PageOf("WizardNetwork"), ui.Page);
                }
                // With no capture devices in the host description, the device page shows the audio
                // error and keeps Next disabled.
                Ui.Host(host => host["audio"]["capture"] = new JArray());
                using (Ui ui = new Ui(Ui.Ana))
                {
                    ui.Next();
                    Assert.True(ui.Shown("lblNoAudioError"));
                    Assert.StartsWith("Please verify your audio hardware.", ui.Text("lblNoAudioError"));
                    Assert.False(ui.Wizard.NextEnabled);
                }
            });
        }

        [Fact]
        public void PlaybackPagePlaysAndStopsTheSoundAndSetsTheVolumes()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    ui.Next();
                    ui.Next();
                    Assert.Same(ui.PageOf("WizardPageAdjustAudio"), ui.Page);
                    // Next unlocks only after the sound has been played and then stopped, while
                    // the button toggles between Play and Stop.
                    Assert.False(ui.Wizard.NextEnabled);
                    ui.Click("btnPlay");
                    Assert.True(WinAudio.PlayingSound);
                    Assert.Equal("Stop", ui.Text("btnPlay"));
                    ui.Click("btnPlay");
                    Assert.False(WinAudio.PlayingSound);
                    Assert.Equal("Play", ui.Text("btnPlay"));
                    Assert.True(ui.Wizard.NextEnabled);

                    // The sliders run from 0 to 100, so 30 and 40 become 0.30 and 0.40; the wave
                    // slider sets the level of channel 1.
                    ui.Slide("trackBarMasterVol", 30);
                    ui.Slide("trackBarWaveVol", 40);
                    Assert.Equal(0.30f, WinAudio.PlaybackDevice.AudioEndpointVolume.MasterVolumeLevelScalar);
                    Assert.Equal(0.40f, WinAudio.PlaybackDevice.AudioEndpointVolume.Channels[1].VolumeLevelScalar);
                }
            });
        }

        [Fact]
        public void MicrophonePageRecordsPlaysBackAndStopsByItselfAt30Seconds()
        {
            // The form records to this temporary file and must delete it by the time it closes, as
            // the last assertion checks.
            string recording = Path.Combine(Path.GetTempPath(), "AudioURT_recording.wav");
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    ui.Next();
                    ui.Next();
                    // Playing and stopping the sound unlocks Next on the playback page.
                    ui.Click("btnPlay");
                    ui.Click("btnPlay");
                    ui.Next();
                    Assert.Same(ui.PageOf("WizardPageAdjustMic"), ui.Page);

                    ui.Click("btnTest");
                    Assert.True(WinAudio.IsRecording);
                    Assert.Equal("Stop Test", ui.Text("btnTest"));
                    // The recording runs for a second and a half in real time; the result box
                    // stays disabled until the recording has been played back.
                    DateTime until = DateTime.Now.AddSeconds(1.5);
                    ui.Until(() => DateTime.Now > until, "a second and a half of recording");
                    Assert.False(ui.Get<CheckBox>("chkMicResult").Enabled);
                    ui.Click("btnTest");
                    ui.Until(() => ui.Get<CheckBox>("chkMicResult").Enabled, "the recording to be played back");
                    Assert.Equal("Test", ui.Text("btnTest"));

                    // mic.wav supplies what the microphone hears. The recording must be at least
                    // 8000 bytes, which is half a second of 8 kHz 16-bit mono, and must match the
                    // start of that file byte for byte.
                    byte[] heard = Samples(Path.Combine(Ui.Bin, "mic.wav"));
                    byte[] recorded = Samples(recording);
                    Assert.InRange(recorded.Length, 8000, heard.Length);
                    Assert.Equal(heard.Take(recorded.Length), recorded);

                    // Thirty seconds of samples stop the test by itself.
                    ui.Click("btnTest");
                    // Handing in 30 seconds at 16000 bytes a second, 480000 bytes, in one event
                    // reaches the limit and stops the recording without a click.
                    ui.Form.OnDataAvailable(null, new WaveInEventArgs(new byte[16000 * 30], 16000 * 30));
                    ui.Until(() => !WinAudio.IsRecording, "the recording to stop");
                    Assert.Equal("Test", ui.Text("btnTest"));

                    // Next still needs the user to confirm that they heard the recording.
                    Assert.False(ui.Wizard.NextEnabled);
                    ui.Tick("chkMicResult");
                    Assert.True(ui.Wizard.NextEnabled);
                }
            });
            Assert.False(File.Exists(recording));
        }

        /// <summary>
        /// Reads every PCM byte of a wave file after checking that it is 8 kHz 16-bit mono, so that
        /// both files share a format before their bytes are compared.
        /// </summary>
        static byte[] Samples(string path)
        {
            using (WaveFileReader reader = new WaveFileReader(path))
            {
                Assert.Equal(new WaveFormat(8000, 16, 1), reader.WaveFormat);
                byte[] samples = new byte[reader.Length];
                reader.Read(samples, 0, samples.Length);
                return samples;
            }
        }

        [Fact]
        public void NetworkQualityPageShowsTheRScoreAgainstTheMinimum()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    // With the default minimum, the loopback score shows in green within the
                    // expected range, Next is enabled, and the agree-to-fix box stays hidden.
                    ui.GoTo("WizardNetwork");
                    Assert.True(ui.Shown("lblRScore"));
                    Assert.Equal(System.Drawing.Color.Green, ui.Get<Label>("lblRScore").BackColor);
                    Assert.InRange(double.Parse(ui.Text("lblRScore")), 70, 93.2);
                    Assert.True(ui.Wizard.NextEnabled);
                    Assert.False(ui.Shown("checkAgreeToFixNetwork"));
                }
            });
            // A minimum of 95 is above anything the loopback can score (at most 93.2), so the
            // label turns red, Next is disabled, and the agree-to-fix box and its message appear.
            using (Service.Data(data => Service.Setting(data, "r score min value", "95")))
            {
                Ui.Run(() =>
                {
                    using (Ui ui = new Ui(Ui.Ana))
                    {
                        ui.GoTo("WizardNetwork");
                        Assert.Equal(System.Drawing.Color.Red, ui.Get<Label>("lblRScore").BackColor);
                        Assert.False(ui.Wizard.NextEnabled);
                        Assert.True(ui.Shown("checkAgreeToFixNetwork") && ui.Shown("lblAgreeToFixErrorNetwork"));
                    }
                });
            }
        }

        [Fact]
        public void UsbPageChecksTheDriveAndAnSrwFolderPassesItOver()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    ui.GoTo("WizardUSB");
                    Assert.False(ui.Wizard.NextEnabled);
                    // A passing drive check shows the pass labels, stores "True" in USBResult and
                    // enables Next.
                    ui.Click("USBTestBtn");
                    Assert.True(ui.Shown("lblpassmsg") && ui.Shown("lblusbnext"));
                    Assert.False(ui.Shown("lblfailmsg"));
                    Assert.Equal("True", ui.Get<string>("USBResult"));
                    Assert.True(ui.Wizard.NextEnabled);
                }
            });
            // When the program runs from a folder named station-SRW, the USB page is passed over:
            // Next starts enabled, GoTo lands on the network connection page, and USBResult stays
            // empty.
            string current = Directory.GetCurrentDirectory();
            string srw = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "station-SRW")).FullName;
            try
            {
                Directory.SetCurrentDirectory(srw);
                Ui.Run(() =>
                {
                    using (Ui ui = new Ui(Ui.Ana))
                    {
                        Assert.True(ui.Wizard.NextEnabled);
                        ui.GoTo("WizardUSB");
                        Assert.Same(ui.PageOf("WizardNetworkConnectios"), ui.Page);
                        Assert.Equal("", ui.Get<string>("USBResult"));
                    }
                });
            }
            finally
            {
                // The current directory is restored so that later tests don't run from the SRW
                // folder.
                Directory.SetCurrentDirectory(current);
            }
        }

        [Fact]
        public void NetworkConnectionPagePassesAWiredConnection()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    ui.GoTo("WizardNetworkConnectios");
                    Assert.False(ui.Wizard.NextEnabled);
                    // With the adapters in the host description, the check passes, stores Pass and
                    // enables Next.
                    ui.Click("btnNetworkConnection");
                    Assert.True(ui.Shown("lblNetworkConnectionTestPass"));
                    Assert.False(ui.Shown("lblNetworkConnectionTestFail"));
                    Assert.Equal("Pass", ui.Get<string>("NetworkConnectionTest"));
                    Assert.True(ui.Wizard.NextEnabled);

                    // The preferred wired adapter decides over a Wi-Fi one behind it, and an
                    // adapter with no medium record, such as a VPN's, is passed over.
                    Ui.Host(host => Adapter(host, 18, 50, "Intel(R) Wi-Fi 6 AX201 160MHz", 9));
                    ui.Click("btnNetworkConnection");
                    Assert.Equal("Pass", ui.Get<string>("NetworkConnectionTest"));
                    Ui.Host(host => Adapter(host, 30, 35, "Cisco AnyConnect Virtual Miniport Adapter", null));
                    ui.Click("btnNetworkConnection");
                    Assert.Equal("Pass", ui.Get<string>("NetworkConnectionTest"));
                }
            });
        }

        /// <summary>
        /// Adds an IP-enabled, connected adapter to the WMI classes in the host description, linked
        /// across them by name and interface index. Passing null for medium leaves out its
        /// physical-medium record.
        /// </summary>
        static void Adapter(JObject host, int index, int metric, string name, int? medium)
        {
            ((JArray)Ui.Wmi(host, "Win32_NetworkAdapterConfiguration")).Add(new JObject
                { ["Description"] = name, ["IPEnabled"] = true, ["InterfaceIndex"] = index, ["IPConnectionMetric"] = metric });
            ((JArray)Ui.Wmi(host, "Win32_NetworkAdapter")).Add(new JObject
                { ["Name"] = name, ["InterfaceIndex"] = index, ["PNPDeviceID"] = @"ROOT\NET\00" + index, ["NetConnectionStatus"] = 2 });
            if (medium != null)
                ((JArray)Ui.Wmi(host, "MSNdis_PhysicalMediumType", @"root\WMI")).Add(new JObject { ["InstanceName"] = name, ["NdisPhysicalMediumType"] = medium });
        }

        [Fact]
        public void WindowsUpdatePageFindsTheSystemUpToDate()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    ui.GoTo("WizardWindowsUpdate");
                    Assert.False(ui.Wizard.NextEnabled);
                    // The check finds the system up to date, shows the up-to-date message, stores
                    // Yes in _isUpdated and enables Next.
                    ui.Click("btnUpdateCheck");
                    Assert.Equal("Your Windows update are up-to-date.", ui.Text("lblWinUpdateResultStatus"));
                    Assert.Equal("Yes", ui.Get<string>("_isUpdated"));
                    Assert.True(ui.Wizard.NextEnabled);
                }
            });
        }

        [Fact]
        public void CameraPageListsTheCameras()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    ui.GoTo("WizardPageScanVideoInputDevices");
                    ListBox cameras = ui.Get<ListBox>("lstVideoDevices");
                    // Each camera in the host description is listed by name, and the count label
                    // shows 1.
                    Assert.Equal(new[] { "Integrated Webcam" }, cameras.Items.Cast<object>().Select(cameras.GetItemText));
                    Assert.Equal("1", ui.Text("lblNumberOfCams"));
                    Assert.True(ui.Wizard.NextEnabled);

                    // With the cameras emptied, going back and entering the page again makes it
                    // scan anew: the list is disabled and empty, and _hasVideoInputDevices is
                    // false.
                    Ui.Host(host => host["cameras"] = new JArray());
                    ui.Wizard.Back();
                    ui.GoTo("WizardPageScanVideoInputDevices");
                    Assert.False(cameras.Enabled);
                    Assert.Empty(cameras.Items);
                    Assert.False(ui.Get<bool>("_hasVideoInputDevices"));
                }
            });
        }

        [Fact]
        public void FinishReportsThePassTellsHiringWritesTheRegistryAndCloses()
        {
            // Deleting the vendor key first shows that finishing writes it anew.
            using (RegistryKey software = Registry.LocalMachine.CreateSubKey("Software"))
                software.DeleteSubKeyTree("CalnoTo", false);
            int before = Service.ResultCount();
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    // Each check is run and passed in page order, and the Next on the finish page
                    // reports the pass and closes the form.
                    ui.GoTo("WizardUSB");
                    ui.Click("USBTestBtn");
                    ui.Next();
                    ui.Click("btnNetworkConnection");
                    ui.Next();
                    ui.Click("btnUpdateCheck");
                    ui.Next();
                    ui.Next();
                    Assert.Same(ui.PageOf("WizardPageFinish"), ui.Page);
                    Assert.True(ui.Shown("lblFinishTitle"));
                    Assert.False(ui.Shown("lbl_Final_Fail"));
                    ui.Next();
                    Assert.True(ui.Form.IsDisposed);
                }
            });
            // A pass produces one Pass report with the machine id and the USB result, one notice
            // to hiring for hirepoint 1001, the registry value YES and a tracked success line in
            // the remote log.
            JObject report = Service.Results("processERTAssessment", before).Single();
            Assert.Equal("Pass", (string)report["Status"]);
            Assert.Equal(SampleMachine, (string)report["UUID"]);
            Assert.Equal("Pass", (string)report["Usbdetail"]["IsPresent"]);
            Assert.Equal("1001", (string)Service.Results("InformStableNetwork", before).Single()["hirepointId"]);
            using (RegistryKey urt = Registry.LocalMachine.OpenSubKey(@"Software\CalnoTo\Assessment\URT"))
                Assert.Equal("YES", urt.GetValue("Succeed"));
            Assert.Contains("track [User readiness test]: URT Succeeded", File.ReadAllText(RemoteLogNet.RemoteLog.FilePath));

            // The key is written under vendor keys that exist in part, and a hiring service that
            // refuses the notice does not stop the pass.
            foreach (string existing in new[] { @"Software\CalnoTo", @"Software\CalnoTo\Assessment" })
            {
                using (RegistryKey software = Registry.LocalMachine.CreateSubKey("Software"))
                    software.DeleteSubKeyTree("CalnoTo", false);
                Registry.LocalMachine.CreateSubKey(existing).Dispose();
                Ui.Run(() =>
                {
                    using (Ui ui = new Ui(Ui.Ana))
                    {
                        // The three results are set directly instead of running the checks;
                        // hirepoint 9999 is one the hiring service refuses, yet the form still
                        // closes.
                        ui.Set("USBResult", "True");
                        ui.Set("NetworkConnectionTest", "Pass");
                        ui.Set("_isUpdated", "Yes");
                        ui.GoTo("WizardPageFinish");
                        AssessmentWebService.HirepointId = "9999";
                        ui.Next();
                        Assert.True(ui.Form.IsDisposed);
                    }
                });
                // With ?. a missing key yields null and a failed equality instead of an exception.
                using (RegistryKey urt = Registry.LocalMachine.OpenSubKey(@"Software\CalnoTo\Assessment\URT"))
                    Assert.Equal("YES", urt?.GetValue("Succeed"));
            }
        }

        [Fact]
        public void ARefusedReportShowsAMessageAndStays()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    ui.GoTo("WizardPageFinish");
                    // The service refuses a report for a session id it never issued, so one
                    // message box shows and the form stays open on the finish page.
                    AssessmentWebService.SessionId = "never-issued";
                    ui.Next();
                    Assert.Single(ui.MessageBoxes);
                    Assert.False(ui.Form.IsDisposed);
                    Assert.Same(ui.PageOf("WizardPageFinish"), ui.Page);
                }
            });
        }

        [Fact]
        public void CancelReportsAFailWhenAgreedToFixAndCloses()
        {
            int before = Service.ResultCount();
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    // Cancelling without agreeing to fix anything closes the form and sends no
                    // report.
                    ui.Cancel();
                    Assert.True(ui.Form.IsDisposed);
                }
            });
            Assert.Empty(Service.Results("processERTAssessment", before));
            // With the score failing, ticking agree-to-fix and then cancelling sends exactly one
            // Fail report, flagged AgreeToFixSystem.
            using (Service.Data(data => Service.Setting(data, "r score min value", "95")))
            {
                Ui.Run(() =>
                {
                    using (Ui ui = new Ui(Ui.Ana))
                    {
                        ui.GoTo("WizardNetwork");
                        ui.Tick("checkAgreeToFixNetwork");
                        ui.Cancel();
                        Assert.True(ui.Form.IsDisposed);
                    }
                });
            }
            JObject report = Service.Results("processERTAssessment", before).Single();
            Assert.Equal("Fail", (string)report["Status"]);
            Assert.True((bool)report["AgreeToFixSystem"]);
        }
    }
}
