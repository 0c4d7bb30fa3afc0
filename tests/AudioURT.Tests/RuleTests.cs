/*
 * Drives AudioURTForm through the Ui helper to check the rules the assessment steps decide on:
 * whether the command line is complete, the USB drive and network checks, the lines on the finish
 * page, R score limits, service faults and Windows updates. Form tests post their bodies to the
 * single UI thread with Ui.Run. Each scenario edits a fresh host description with Ui.Host and
 * reads the form's private fields by reflection. Two tests call the web service classes directly,
 * without a form. The finish-page test also reads the service's results file, counting its lines
 * first so that it sees only its own entries.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AudioURT.Models;
using AudioURT.SharedServiceWebApi;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AudioURT.Tests
{
    /// <summary>
    /// The rules and branches that the jobs rest on, related cases grouped.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Covers both argument modes: with -a, a -h value alone is enough, while -@ needs both -f
        /// and -l; with -e, all of -u, -d and -p are needed, and an empty command line is never
        /// complete.
        /// </summary>
        [Fact]
        public void CommandLineIsCompleteWithTheHirepointIdOrMailAndBothNamesOrAllThreeEmployeeValues()
        {
            // The form is built inside Ui.Run because constructing a form needs the thread that
            // has the Windows Forms synchronization context.
            Ui.Run(() =>
            {
                Assert.True(Complete("-a", "-h", "1001"));
                Assert.True(Complete("-a", "-@", "a@example.com", "-f", "Ana", "-l", "Lopez"));
                Assert.False(Complete("-a", "-f", "Ana", "-l", "Lopez"));
                Assert.False(Complete("-a", "-@", "a@example.com", "-f", "Ana"));
                Assert.True(Complete("-e", "-u", "jsmith", "-d", "CORP", "-p", "secret"));
                Assert.False(Complete("-e", "-u", "jsmith", "-d", "CORP"));
                Assert.False(Complete());
            });
        }

        /// <summary>
        /// Clears the static HirepointId and Email first, so a value left by an earlier case can't
        /// make a later case count as complete. It then builds a form without showing it, calls the
        /// private LoadArguments and returns the private _cmdLineSuccess flag it sets.
        /// </summary>
        static bool Complete(params string[] args)
        {
            AssessmentWebService.HirepointId = AssessmentWebService.Email = null;
            Program._arguments = new CommandLine.Utility.Arguments(args);
            using (AudioURTForm form = new AudioURTForm())
            {
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                typeof(AudioURTForm).GetMethod("LoadArguments", flags).Invoke(form, null);
                return (bool)typeof(AudioURTForm).GetField("_cmdLineSuccess", flags).GetValue(form);
            }
        }

        [Fact]
        public void UsbDriveFailsOnManufacturerModelOrSizeEachWithItsMessageOrOnNoDrive()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    // Ui.GoTo is used instead of clicking through the pages before this one, so
                    // none of their checks run.
                    ui.GoTo("WizardUSB");
                    // Each Ui.Host call starts again from the sample host file, so this change
                    // touches only the vendor part of the device ID, and the next call drops it.
                    Ui.Host(host => Ui.Wmi(host, "Win32_PnPEntity")[1]["DeviceID"] = @"USBSTOR\DISK&VEN_ACME&PROD_DATATRAVELER_3.0&REV_PMAP\1&0");
                    Assert.Equal("Your USB drive doesn't meet our specs. Incorrect Manufacturer.", Check(ui));
                    Assert.Equal("https://helpdesk.example/applicants/usb-drive-requirements/", ui.Get<LinkLabel>("lblUSBErrorLink").Links[0].LinkData);
                    // The vendor edit above is gone here, so only the product part differs and
                    // only the model rule fails.
                    Ui.Host(host => Ui.Wmi(host, "Win32_PnPEntity")[1]["DeviceID"] = @"USBSTOR\DISK&VEN_KINGSTON&PROD_DATATRAVELER_G4&REV_PMAP\1&0");
                    Assert.Equal("Your USB drive doesn't meet our specs. Incorrect Model.", Check(ui));
                    // With the device ID back to the sample, only the disk size is below the
                    // limit, so the size message is expected alone.
                    Ui.Host(host => Ui.Wmi(host, "Win32_DiskDrive")[1]["Size"] = 4000000000);
                    Assert.Equal("Your USB drive doesn't meet our specs. Incorrect Size.", Check(ui));
                    // An internal SCSI disk listed after the drive is not the one measured.
                    Ui.Host(host =>
                    {
                        // Here the size is set before the move: after the first disk goes to the
                        // end, the small disk sits at index 0. The expected message stays the
                        // same, so the check must find the drive by more than its place in the
                        // list.
                        JArray disks = (JArray)Ui.Wmi(host, "Win32_DiskDrive");
                        disks[1]["Size"] = 4000000000;
                        JToken internalDisk = disks[0];
                        internalDisk.Remove();
                        disks.Add(internalDisk);
                    });
                    Assert.Equal("Your USB drive doesn't meet our specs. Incorrect Size.", Check(ui));

                    // Removing the second controller-to-device link leaves no USB drive to find.
                    // This path shows only lblnodevice, with no error text, and still records
                    // "False".
                    Ui.Host(host => ((JArray)Ui.Wmi(host, "Win32_USBControllerDevice")).RemoveAt(1));
                    ui.Click("USBTestBtn");
                    Assert.True(ui.Shown("lblnodevice"));
                    Assert.False(ui.Shown("lblError"));
                    Assert.Equal("False", ui.Get<string>("USBResult"));
                }
            });
        }

        /// <summary>
        /// Every USB failure shows the message and the link, records "False", and leaves Next
        /// enabled, so a failed drive never blocks the wizard. The error text is returned for the
        /// caller to compare.
        /// </summary>
        static string Check(Ui ui)
        {
            ui.Click("USBTestBtn");
            Assert.True(ui.Shown("lblfailmsg") && ui.Shown("lblUSBErrorLink"));
            Assert.Equal("False", ui.Get<string>("USBResult"));
            Assert.True(ui.Wizard.NextEnabled);
            return ui.Text("lblError");
        }

        [Fact]
        public void NetworkConnectionFailsOnWifiOrAConnectedUsbModem()
        {
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    ui.GoTo("WizardNetworkConnectios");
                    Ui.Host(host =>
                    {
                        // Sets the first medium-type entry and adds a connected wireless profile.
                        // The service's own getWifiLAN is asserted on the next line before the
                        // form's check runs.
                        Ui.Wmi(host, "MSNdis_PhysicalMediumType", @"root\WMI")[0]["NdisPhysicalMediumType"] = 9;
                        host["wifi"] = JObject.Parse("{ 'Name': 'Wi-Fi', 'State': 'connected', 'Authentication': 'WPA2-Personal' }");
                    });
                    Assert.Equal("WIFI", AssessmentWebService.getWifiLAN().UsedConnection);
                    AssertFails(ui);
                    // This host is rebuilt from the sample, so the wireless edits are gone. Only
                    // the extra adapter with a USB device ID and this connection status makes the
                    // check fail.
                    Ui.Host(host => ((JArray)Ui.Wmi(host, "Win32_NetworkAdapter")).Add(JObject.Parse(
                        @"{ 'Name': 'Mobile Broadband', 'PNPDeviceID': 'USB\\VID_12D1&PID_1506\\6&2A1D&0&2', 'NetConnectionStatus': 2 }")));
                    AssertFails(ui);

                    // A check that can't read the adapters fails, and can be run again.
                    Environment.SetEnvironmentVariable("URT_HOST", "/nonexistent/host.json");
                    // Pointing URT_HOST at a missing file makes reading the adapters fail.
                    // Ui.Dispose clears the variable again after the test.
                    AssertFails(ui);
                    // Next and the test button both stay enabled, so the applicant can either
                    // rerun the check or move on.
                    Assert.True(ui.Wizard.NextEnabled && ui.Get<Button>("btnNetworkConnection").Enabled);
                }
            });
        }

        /// <summary>
        /// A failed check shows both fail labels, hides the pass label and stores "Fail" in
        /// NetworkConnectionTest.
        /// </summary>
        static void AssertFails(Ui ui)
        {
            ui.Click("btnNetworkConnection");
            Assert.True(ui.Shown("lblNetworkConnectionTestFail") && ui.Shown("lblFailedNetworkNote"));
            Assert.False(ui.Shown("lblNetworkConnectionTestPass"));
            Assert.Equal("Fail", ui.Get<string>("NetworkConnectionTest"));
        }

        [Fact]
        public void EachFailedCheckMakesTheResultFailAndAddsItsLine()
        {
            const string usb = "Your USB drive specifications did not meet our requirements.\n";
            const string network = "Your network specifications did not meet our requirements.\n";
            const string windows = "Your windows specifications did not meet our requirements.\n";
            // The number of lines in the results file before the test is taken here. Results(…,
            // before) then skips them, and Single requires that exactly one assessment report was
            // sent.
            int before = Service.ResultCount();
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    // With all three checks failing, the lines come in a fixed order: USB, then
                    // network, then Windows.
                    Assert.Equal(usb + network + windows, Summary(ui, "False", "Fail", "No"));
                    Assert.Equal("", Summary(ui, "True", "Pass", "Yes"));
                    Assert.True(ui.Shown("lblFinishTitle"));
                    // An empty USBResult and a lower-case "yes" both count as passing. Only
                    // "False", "Fail" and "No" or "Error" produce lines.
                    Assert.Equal("", Summary(ui, "", "Pass", "yes"));
                    Assert.Equal(usb, Summary(ui, "False", "Pass", "Yes"));
                    Assert.Equal(network, Summary(ui, "True", "Fail", "Yes"));
                    Assert.Equal(windows, Summary(ui, "True", "Pass", "Error"));
                    // Next on the finish page sends the report and closes the form, which the
                    // IsDisposed assert confirms.
                    ui.Next();
                    Assert.True(ui.Form.IsDisposed);
                }
            });
            // The one report reflects the last state set (True, Pass, Error): the "Error" update
            // value alone makes the status "Fail".
            JObject report = Service.Results("processERTAssessment", before).Single();
            Assert.Equal("Fail", (string)report["Status"]);
            Assert.Equal("Error", (string)report["IsWindowsUpdated"]);
        }

        /// <summary>
        /// Writes the three results into the form's private fields. If the finish page is already
        /// showing, it steps Back first so that GoTo enters the page again and rebuilds the summary
        /// from the new values.
        /// </summary>
        static string Summary(Ui ui, string usbResult, string networkConnection, string updated)
        {
            ui.Set("USBResult", usbResult);
            ui.Set("NetworkConnectionTest", networkConnection);
            ui.Set("_isUpdated", updated);
            if (ui.Page == ui.PageOf("WizardPageFinish"))
                ui.Wizard.Back();
            ui.GoTo("WizardPageFinish");
            // Exactly one of the success title and the fail label is visible after each entry.
            Assert.NotEqual(ui.Shown("lblFinishTitle"), ui.Shown("lbl_Final_Fail"));
            return ui.Shown("lbl_Final_Fail") ? ui.Text("lblFinalFinishFail") : "";
        }

        [Fact]
        public void RScorePassesFromTheMinimumOnAndIsKeptBetween0And9999()
        {
            Ui.Run(() =>
            {
                // No arguments are passed, because only the score handling is under test.
                using (Ui ui = new Ui())
                {
                    // From 70.0 up a score passes: Next is enabled, the label turns green and the
                    // agree box stays hidden. Just below, at 69.99, Next is disabled, the label
                    // turns red, the box appears and _status becomes "Fail".
                    ui.GoTo("WizardNetwork");
                    Score(ui, 70.0);
                    Assert.True(ui.Wizard.NextEnabled);
                    Assert.Equal(System.Drawing.Color.Green, ui.Get<Label>("lblRScore").BackColor);
                    Assert.False(ui.Shown("checkAgreeToFixNetwork"));

                    Score(ui, 69.99);
                    Assert.False(ui.Wizard.NextEnabled);
                    Assert.Equal(System.Drawing.Color.Red, ui.Get<Label>("lblRScore").BackColor);
                    Assert.True(ui.Shown("checkAgreeToFixNetwork"));
                    Assert.Equal("Fail", ui.Get<string>("_status"));

                    // Out-of-range scores are clamped: 101.2 becomes 99.99, shown as "99.99" with
                    // the slider at 99, and -14.2 becomes 0, which still fails.
                    Score(ui, 101.2);
                    Assert.Equal(99.99, ui.Get<double>("_rscore"));
                    Assert.Equal("99.99", ui.Text("lblRScore"));
                    Assert.Equal(99, ui.Get<MB.Controls.ColorSlider>("trackBarRScore").Value);

                    Score(ui, -14.2);
                    Assert.Equal(0, ui.Get<double>("_rscore"));
                    Assert.Equal(0, ui.Get<MB.Controls.ColorSlider>("trackBarRScore").Value);
                    Assert.Equal(System.Drawing.Color.Red, ui.Get<Label>("lblRScore").BackColor);
                }
            });
        }

        /// <summary>
        /// Clears _rscoreSet so a value left by the previous call doesn't carry over. It then calls
        /// the private completion handler with the score as the worker's Result, with no error and
        /// no cancellation, as a finished BackgroundWorker would, without running the measurement.
        /// </summary>
        static void Score(Ui ui, double score)
        {
            ui.Set("_rscoreSet", false);
            typeof(AudioURTForm).GetMethod("CalculateRScoreFinish", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(ui.Form, new object[] { null, new RunWorkerCompletedEventArgs(score, null, false) });
        }

        [Fact]
        public void ARefusedReportPutsTheServicesFaultsInTheResultMap()
        {
            // Runs without a form: the static service needs a log writer and a session ID that the
            // service never issued.
            AssessmentWebService.LogWriter = LogWriter.Instance;
            AssessmentWebService.SessionId = "never-issued";
            AssessmentResult result = AssessmentWebService.ProcessAssessmentInformation(new ProcessERTAssessmentRequest { Status = "Unknown" });
            Assert.False(result.Succeed);
            // The keys are sorted so that the comparison doesn't depend on the order of the map.
            // Each fault field appears once, and ToString writes each as "key: ".
            Assert.Equal(new[] { "SessionID", "Status" }, result.ResultMap.Keys.OrderBy(x => x));
            Assert.Contains("SessionID: ", result.ToString());
            Assert.Contains("Status: ", result.ToString());
        }

        [Fact]
        public void InformStableNetworkThrowsOnAnUnknownApplicant()
        {
            // Assert.Throws requires exactly System.Exception, not a subclass. The ID "9999" is
            // taken to be absent from the service's applicant data.
            Exception error = Assert.Throws<Exception>(() => new NewHireWebService(Constants.URT_APIHASH).InformStableNetwork("9999", true));
            Assert.Contains("Technical Issue Inform Stable Network", error.Message);
        }

        [Fact]
        public void WindowsUpdateIsPendingInstallsListsFailedInstallsOrFailsToCheck()
        {
            const string title = "2026-12 Security Update (KB5049981)";
            Ui.Run(() =>
            {
                using (Ui ui = new Ui(Ui.Ana))
                {
                    ui.GoTo("WizardWindowsUpdate");
                    // The first click finds the pending update and relabels the button "Update
                    // Windows". The second installs it and turns the button back into "Check" with
                    // no install error. The third checks again and records "Yes".
                    Ui.Host(host => ((JArray)host["updates"]).Add(new JObject { ["Title"] = title }));
                    ui.Click("btnUpdateCheck");
                    Assert.Equal("Your Windows update are not up-to-date.", ui.Text("lblWinUpdateResultStatus"));
                    Assert.Equal("No", ui.Get<string>("_isUpdated"));
                    Assert.Equal("Update Windows", ui.Text("btnUpdateCheck"));
                    ui.Click("btnUpdateCheck");
                    Assert.Equal("Check", ui.Text("btnUpdateCheck"));
                    Assert.False(ui.Shown("lblWindowsInstallError"));
                    ui.Click("btnUpdateCheck");
                    Assert.Equal("Yes", ui.Get<string>("_isUpdated"));

                    // A fresh host with the update marked to fail: one click checks and the next
                    // installs. The error label then ends with a "Failed : " line for that title.
                    Ui.Host(host => ((JArray)host["updates"]).Add(new JObject { ["Title"] = title, ["FailsToInstall"] = true }));
                    ui.Click("btnUpdateCheck");
                    ui.Click("btnUpdateCheck");
                    Assert.True(ui.Shown("lblWindowsInstallError"));
                    Assert.EndsWith("Failed : " + title + "\n", ui.Text("lblWindowsInstallError"));

                    // A missing host file turns the check into an error: the status says so,
                    // _isUpdated becomes "Error" and Next stays enabled.
                    Environment.SetEnvironmentVariable("URT_HOST", "/nonexistent/host.json");
                    ui.Click("btnUpdateCheck");
                    Assert.Equal("An error occurred while checking for a windows update", ui.Text("lblWinUpdateResultStatus"));
                    Assert.Equal("Error", ui.Get<string>("_isUpdated"));
                    Assert.True(ui.Wizard.NextEnabled);
                }
            });
        }
    }
}
