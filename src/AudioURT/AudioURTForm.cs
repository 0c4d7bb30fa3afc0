/*
 * Runs a readiness wizard. It signs in an applicant or employee and checks the software version
 * and this machine's UUID. It then tests audio devices, scores the network, checks a USB drive,
 * the network connection, Windows updates and cameras, and reports Pass or Fail. AudioURT_Load
 * wires the page events and starts the first service calls. Slow steps run on a BackgroundWorker
 * held in _backgroundWorker, mostly through CallAssessmentWebService. Each completion handler runs
 * on the UI thread, hides the wait bar, updates labels and enables Next. OnFinish combines the
 * result fields such as USBResult, NetworkConnectionTest and _isUpdated before the report, and a
 * successful report closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Security;
using System.Text;
using System.Windows.Forms;
using AudioURT.Models;
using AudioURT.SharedServiceWebApi;
using AudioURT.SharedServiceWebApi.Models;
using DirectShowLib;
using Microsoft.Win32;
using NAudio.Wave;
using RemoteLogNet;
using Net = AudioURT.Network.Network;
using NetCodec = AudioURT.Network.CodecType;
using SpeedTest = AudioURT.Network.SpeedTest;
using SpeedTestResult = AudioURT.Network.SpeedTestResult;

namespace AudioURT
{
	/// <summary>
	/// Main form for employee audio unit readiness. 
	/// </summary>
	public partial class AudioURTForm : Form
	{
		/// <summary>
		/// Signature of FinishEvent. AudioURT_Load subscribes OnFinish to that event and hands the
		/// event's delegate to the wizard's OnFinish property.
		/// </summary>
		public delegate void OnFinishHandler();

		/// <summary>
		/// Instance for pass the log to remote objecta
		/// </summary>
		private LogWriter _logWriter;

		/// <summary>
		/// Remote log instance 
		/// </summary>
		private RemoteLog _remoteLog;

		/// <summary>
		/// The been scheduled to do work on a separate thread
		/// </summary>
		private BackgroundWorker _backgroundWorker;

		/// <summary>
		/// Ert passing or fail
		/// </summary>
		private string _status;

		/// <summary>
		/// Saved user choose agree to fix, if it skips or cancel
		/// </summary>
		private string _agreeToFix;

		/// <summary>
		/// The URT rscore calculation
		/// </summary>
		private double _rscore;

		/// <summary>
		/// R score is set
		/// </summary>
		private bool _rscoreSet;

		/// <summary>
		/// If registration is an applicant or employee
		/// </summary>
		private bool _isApplicant;

		/// <summary>
		/// If registration is an applicant or employee
		/// </summary>
		private bool _isEmployee;

		/// <summary>
		/// If it started the registration from command line successfully. 
		/// </summary>
		private bool _cmdLineSuccess;
		
		/// <summary>
		/// Holds whether or not the system has any video input devices connected (i.e. cameras)
		/// </summary>
		private bool _hasVideoInputDevices;

		/// <summary>
		/// Holds the number of detected (i.e. cameras).
		/// </summary>
		private int _videoDevicesCount;

		/// <summary>
		/// pass or fail in USB manufacturer
		/// </summary>
		private int check_manufacturer;

		/// <summary>
		/// pass or fail in USB Model
		/// </summary>
		private int check_model;

		/// <summary>
		/// pass or fail in USB Size
		/// </summary>
		private long check_size;

		/// <summary>
		/// check flag is true when USB is present else false
		/// </summary>
		private bool _usbPresent;

		/// <summary>
		/// windows update result (yes- system is updated, No-system is not updated, Error- Error while checking)
		/// </summary>
		private string _isUpdated = "No";

		/// <summary>
		/// R score minimum value
		/// </summary>
		private int _rScoreMin = 70;

		/// <summary>
		/// ping count 
		/// </summary>
		private int _rScorePingRetries = 16;

		/// <summary>
		/// ping url 
		/// </summary>
		private string _rScorePingIP = "208.69.34.231";

		/// <summary>
		/// Option to enable or disable SKIP CHECKBOX as no Application Details in database
		/// </summary>
		private string _enableSkipAudioCheck = "N";

		/// <summary>
		/// Set the Selected rec device name
		/// </summary>
		private string _recDeviceSelected;

		/// <summary>
		/// Get the the selected playback device
		/// </summary>
		private string _playbackDeviceSelected;

		/// <summary>
		/// The string for query the windows update(SRW Only)
		/// </summary>
		private string _WindowsQuery = "";

		/// <summary>
		/// The UUID dll manager
		/// </summary>
		private UUIDManager _uuidManager;

		/// <summary>
		/// Api method to inform back if station fails. 
		/// </summary>
		private NewHireWebService _newHireService;

		/// <summary>
		/// USB Result will identify whether the usb device is present.
		/// </summary>
		private string USBResult = "False";

		/// <summary>
		/// Get the config road for get Application Details from AppDetail collection based on application name
		/// </summary>
		private Dictionary<string, string> _props;

		/// <summary>
		/// Starts as "Fail" and only WorkerOnCheckNetworkConnection changes it. OnFinish and
		/// GetFinalScreenErrorMessage compare it with "fail" ignoring case, so a run that never
		/// completes the network connection check reports a network failure.
		/// </summary>
		private string NetworkConnectionTest = "Fail";

		/// <summary>
		/// Filled only when WorkerOnGetUSBDetailList finds a USBSTOR or SCSI drive.
		/// WorkerProcessAssessmentInformation copies its manufacturer, model and size into the
		/// report, so without a found drive the report carries the values a new GetUSBConfigRequest
		/// starts with.
		/// </summary>
		private GetUSBConfigRequest usbDetailReq = new GetUSBConfigRequest();

		/// <summary>
		/// Creates the UUID manager and the new-hire service with the same API hash and writes a
		/// start marker to the log. It then builds the designer controls and hands shared objects
		/// to the static WinAudio and AssessmentWebService classes. The wait cursor is reset in
		/// finally whether or not construction throws.
		/// </summary>
		public AudioURTForm()
		{
			try
			{
				_uuidManager = new UUIDManager(Constants.URT_APIHASH);
				_newHireService = new NewHireWebService(Constants.URT_APIHASH);

				// Instantiate the log writer
				_logWriter = LogWriter.Instance;
				_logWriter.WriteToLog("-- AudioURT --");
				Cursor.Current = Cursors.WaitCursor;
				// Must run before anything touches a control, and before WinAudio gets a reference
				// to this form, so that the form's controls exist by the time WinAudio can reach
				// them.
				InitializeComponent();

				WinAudio.LogWriter = _logWriter;
				// Gives WinAudio a reference to this form; the public members further down
				// (WizardBtnNextEnable, GetComboRecDeviceSelText, OnDataAvailable and similar) are
				// reachable through it.
				WinAudio.AudioURT = this;
				AssessmentWebService.LogWriter = _logWriter;
				AssessmentWebService.RemoteLog = _remoteLog;
			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Set from chkSkipAudioCheck_CheckedChanged. When true, WizardPageAdjustAudio_ShowFromNext
		/// jumps straight to the R score page, and WizardPageAdjustMic_ShowFromBack returns to
		/// device selection.
		/// </summary>
		public bool SkipAudioCheck { get; set; }

		#region Events

		/// <summary>
		/// Check arguments passes by command line to initalize login screen.  
		/// </summary>
		private void LoadArguments()
		{
			// Reads Program._arguments to choose a login mode. Key "a" selects applicant mode with
			// f, l, @ and h. Key "e" selects employee mode with u, d and p. With neither key,
			// applicant fields are shown but neither _isApplicant nor _isEmployee is set. A
			// failure is only logged, leaving whatever flags were already set.
			try
			{
				_logWriter.WriteToLog("LoadArguments");
				// applicant params
				if (Program._arguments["a"] != null)
				{
					// One assignment sets both the static service flag and the local field, so the
					// service and this form agree on the mode.
					AssessmentWebService.IsApplicant = _isApplicant = true;
					ShowLoginFields(true);
					AssessmentWebService.Firstname = Program._arguments["f"];
					AssessmentWebService.Lastname = Program._arguments["l"];
					AssessmentWebService.Email = Program._arguments["@"];
					AssessmentWebService.HirepointId = Program._arguments["h"];
					// Because && binds tighter than ||, a hire point id alone is enough, or else
					// all of email, first name and last name are needed. For example, h only
					// succeeds, f+l+@ succeeds, and f+@ fails.
					if (!string.IsNullOrEmpty(AssessmentWebService.HirepointId) ||
						!string.IsNullOrEmpty(AssessmentWebService.Email) &&
						!string.IsNullOrEmpty(AssessmentWebService.Firstname) &&
						!string.IsNullOrEmpty(AssessmentWebService.Lastname))
					{
						
						AssessmentWebService.CmdLineSuccess = _cmdLineSuccess = true;
					}
				}
				// employee params
				else if (Program._arguments["e"] != null)
				{
					AssessmentWebService.IsEmployee = _isEmployee = true;
					ShowLoginFields(false);
					AssessmentWebService.Username = Program._arguments["u"];
					AssessmentWebService.Domain = Program._arguments["d"];
					AssessmentWebService.Password = Program._arguments["p"];
					// Employee mode succeeds only with all three of user name, domain and password
					// present. Otherwise the user types them on the login page.
					if (!string.IsNullOrEmpty(AssessmentWebService.Username) &&
					!string.IsNullOrEmpty(AssessmentWebService.Domain) &&
					!string.IsNullOrEmpty(AssessmentWebService.Password))
					{
						AssessmentWebService.CmdLineSuccess = _cmdLineSuccess = true;
					}
				}
				// none passed from cmd line
				else
				{
					// No mode flag is set here, so WizardPageInfoInput_CloseFromNext and
					// WizardPageInputInfo_EnableNext take their applicant branches.
					ShowLoginFields(true);
				}
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("LoadArguments exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
		}

		/// <summary>
		/// Accepts a server certificate only when the SSL layer reports no policy errors.
		/// AudioURT_Load installs it on ServicePointManager, so it applies to every HTTPS request
		/// made by the process afterwards.
		/// </summary>
		private static bool CertificateValidationCallBack(
		object sender
		, System.Security.Cryptography.X509Certificates.X509Certificate
			certificate
		, System.Security.Cryptography.X509Certificates.X509Chain chain
		, SslPolicyErrors sslPolicyErrors)
		{
			return sslPolicyErrors == SslPolicyErrors.None;
		}

		/// <summary>
		/// Shows or hides the wizard's progress picture and wait label. The label text is set in
		/// both cases, which is why callers pass string.Empty when hiding. Showing also hides
		/// lblStartSessionError, so an old session error does not stay visible during a new call.
		/// </summary>
		private void ShowWaitProgress(bool show, string waitLabel)
		{
			AudioURTWizard.LblWaitMsgBar.Text = waitLabel;
			if (show)
			{
				Cursor.Current = Cursors.WaitCursor;
				lblStartSessionError.Visible = false;
				AudioURTWizard.PicBoxBar.Show();
				AudioURTWizard.LblWaitMsgBar.Show();
			}
			else
			{
				AudioURTWizard.PicBoxBar.Hide();
				AudioURTWizard.LblWaitMsgBar.Hide();
				Cursor.Current = Cursors.Default;
			}
		}

		//-------------------------------------------
		/// <summary>
		/// Initialize form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AudioURT_Load(object sender, EventArgs e)
		{
			// Load order matters. The TLS protocols are set before any service call, and Next
			// stays disabled until the version check succeeds. LoadArguments runs before the
			// version check, whose completion reads the mode flags. The UUID and version calls
			// then start in background workers, and the network settings load synchronously on the
			// UI thread. Any exception shows a communication error on the welcome page.
			try
			{
				// Process-wide setting that allows TLS 1.0, 1.1 and 1.2 for later web requests.
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
				Cursor.Current = Cursors.WaitCursor;
				AudioURTWizard.NextEnabled = false;
				LoadArguments();

				// Setup delegate for the certificate
				ServicePointManager.ServerCertificateValidationCallback = CertificateValidationCallBack;
				InitializeTexts();

				FinishEvent += OnFinish;
				// The wizard receives the event's delegate, so finishing the wizard runs OnFinish
				// through FinishEvent.
				AudioURTWizard.OnFinish = FinishEvent;
				AudioURTWizard.CloseFromCancel += OnCancel;

				// pages events
				WizardPageWelcome.CloseFromNext += WizardPageWelcome_CloseFromNext;
				// Each page event pairs with one handler below. ShowFromNext runs when a page is
				// entered going forward and ShowFromBack when it is entered going back. The Close
				// events run when a page is left.
				WizardPageInfoInput.CloseFromNext += WizardPageInfoInput_CloseFromNext;
				WizardPageInfoInput.ShowFromNext += WizardPageInfoInput_ShowFromNext;
				WizardPageInfoInput.ShowFromBack += WizardPageInfoInput_ShowFromBack;
				WizardPageSelectDevice.ShowFromNext += WizardPageSelectDevice_ShowFromNext;
				WizardPageAdjustAudio.ShowFromNext += WizardPageAdjustAudio_ShowFromNext;
				WizardPageAdjustMic.ShowFromNext += WizardPageAdjustMic_ShowFromNext;
				WizardPageAdjustMic.CloseFromBack += WizardPageAdjustMic_CloseFromBack;
				WizardPageAdjustMic.ShowFromBack += WizardPageAdjustMic_ShowFromBack;
				WizardNetwork.ShowFromNext += WizardNetwork_ShowFromNext;
				WizardUSB.ShowFromNext += WizardUSB_ShowFromNext;
				WizardUSB.ShowFromBack += WizardUSB_ShowFromBack;
				WizardWindowsUpdate.ShowFromNext += WizardWindowsUpdate_ShowFromNext;
				WizardNetworkConnectios.ShowFromNext += WizardNetworkConnectios_ShowFromNext;
				WizardPageFinish.ShowFromNext += WizardPageFinish_ShowFromNext;
				WizardPageSpeedTest.ShowFromNext += WizardPageSpeedTest_ShowFromNext;
				WizardPageScanVideoInputDevices.ShowFromNext += WizardPageScanVideoInputDevices_ShowFromNext;

				// get UUID
				CallAssessmentWebService(AssessmentWebService.AssessmentType.GetUUID);

				// check version
				CallAssessmentWebService(AssessmentWebService.AssessmentType.CheckVersion);

				// Both CallAssessmentWebService calls above created a new worker in
				// _backgroundWorker, so the field now refers to the version-check worker. The
				// completion handlers dispose whatever the field refers to when they run.
				InitializeNetworkCheck();

				TopMost = true;
			}
			catch (Exception ex)
			{
				lblMessageError.Text = "There was a problem with the communication.\n Please try again later.";
				lblMessageError.Visible = true;
				lnkVersionError.Visible = false;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Next stays disabled until OnSpeedTestCompleted sets the gauges and enables it.
		/// </summary>
		private void WizardPageSpeedTest_ShowFromNext(object sender, EventArgs e)
		{
			try
			{
				AudioURTWizard.NextEnabled = false;
				_backgroundWorker = new BackgroundWorker();
				_backgroundWorker.DoWork += OnSpeedTestStart;
				_backgroundWorker.RunWorkerCompleted += OnSpeedTestCompleted;
				ShowWaitProgress(true, @"Calculating quality...");
				_backgroundWorker.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WizardPageSpeedTest_ShowFromNext exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
		}

		/// <summary>
		/// Next stays disabled until OnScanVideoInputDevicesCompleted has filled the camera list
		/// and the camera count fields.
		/// </summary>
		private void WizardPageScanVideoInputDevices_ShowFromNext(object sender, EventArgs e)
		{
			try
			{
				AudioURTWizard.NextEnabled = false;
				_backgroundWorker = new BackgroundWorker();
				_backgroundWorker.DoWork += OnScanVideoInputDevicesStart;
				_backgroundWorker.RunWorkerCompleted += OnScanVideoInputDevicesCompleted;
				ShowWaitProgress(true, "Scanning...");
				_backgroundWorker.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Loads the R score minimum, ping retries, ping IP and skip-audio option from the
		/// application details service, matching property names without regard to case. If the call
		/// fails or a value isn't a number, the exception is swallowed. Values set before the
		/// failure stay and the rest keep their defaults of 70, 16, the built-in IP and "N".
		/// </summary>
		private void InitializeNetworkCheck()
		{
			try
			{
				ApplicationDetailsRequest input = new ApplicationDetailsRequest
				{
					ApplicationName = Constants.RL_URT_APPNAME,
					Hash = Constants.URT_APIHASH,
				};
				foreach (var item in SharedServiceWebApi.ApiCall.SharedServiceCall.GetApplicationDetails(input).Properties)
				{
					if (item.name.ToLower() == "r score min value".ToLower())
					{
						// Convert.ToInt32 throws on non-numeric text, which ends the loop early
						// through the outer catch.
						_rScoreMin = Convert.ToInt32(item.description);
					}
					if (item.name.ToLower() == "r score ping retries".ToLower())
					{
						_rScorePingRetries = Convert.ToInt32(item.description);
					}
					if (item.name.ToLower() == "r score ping IP".ToLower())
					{
						_rScorePingIP = item.description;
					}
					if (item.name.ToLower() == "enable_skip_audio_check".ToLower())
					{
						_enableSkipAudioCheck = item.description;
					}

				}
			}
			catch (Exception)
			{
			}

			// Runs after the try, so the page always shows the minimum in use, whether it came
			// from the service or the default.
			lblMinRScore.Text = _rScoreMin.ToString();

		}

		/// <summary>
		/// Starts the R score measurement in a worker and resets the display. _rscoreSet is cleared
		/// before the slider is moved to 0, so trackBarRScore_ValueChanged does not snap it back to
		/// the previous score.
		/// </summary>
		private void WizardNetwork_ShowFromNext(object sender, EventArgs e)
		{
			try
			{
				AudioURTWizard.NextEnabled = false;
				_backgroundWorker = new BackgroundWorker();
				_backgroundWorker.DoWork += CalculateRScore;
				_backgroundWorker.RunWorkerCompleted += CalculateRScoreFinish;
				ShowWaitProgress(true, @"Calculating quality...");
				_rscoreSet = false;
				trackBarRScore.Value = 0;
				lblRScore.Visible = false;
				lblRScore.Text = "0";
				_backgroundWorker.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				throw;
			}


		}

		// Opens the link to the required software version
		private void LinkedLabelClicked(object sender,
			LinkLabelLinkClickedEventArgs e)
		{
			// Opens the URL stored as LinkData of the clicked link. WorkerOnVersionChecked stores
			// the required-version URL there.
			lnkVersionError.LinkVisited = true;
			Process.Start(e.Link.LinkData.ToString());
		}
        
        // If USB requirements fail
		private void USBErrorLinkedLabelClicked(object sender,
			LinkLabelLinkClickedEventArgs e)
		{
			lblUSBErrorLink.LinkVisited = true;
			// LinkData here is the requirement URL that WorkerOnGetRequirementUrl attached to
			// lblUSBErrorLink.
			Process.Start(e.Link.LinkData.ToString());
		}

        // Opens the initial system assessment link
		private void linkLabelForISAClick(object sender,
			LinkLabelLinkClickedEventArgs e)
		{
			lblUSBErrorLink.LinkVisited = true;
			// Opens the LinkData of the clicked link. WorkerOnSessionStarted attaches the same
			// initial system assessment URL to both ISA link labels before subscribing this
			// handler.
			Process.Start(e.Link.LinkData.ToString());
		}

        // If USB or windows updates or network check failed
		private void FinalPageLinkClicked(object sender,
			LinkLabelLinkClickedEventArgs e)
		{
			lblUSBErrorLink.LinkVisited = true;
			// Opens whatever URL the clicked link carries as its LinkData.
			Process.Start(e.Link.LinkData.ToString());
		}

		// If USB windows and network checks were passed
		private void FinalPagePassLinkClicked(object sender,
			LinkLabelLinkClickedEventArgs e)
		{
			// Marks the final-page link as visited so its color changes, then opens its LinkData.
			lblFinalLink.LinkVisited = true;
			Process.Start(e.Link.LinkData.ToString());
		}

		private void VersionLinkError(string url)
		{
			// Opens the given URL with the system's default handler.
			Process.Start(url);
		}

		/// <summary>
		/// Initialize all texts from the form.
		/// </summary>
		private void InitializeTexts()
		{

			// welcome page
			lblWelcomeTitle.ForeColor = Color.FromArgb(210, 125, 45);
			// Replaces the designer colors of the titles and texts on the welcome, device,
			// playback and finish pages at load time.
			lblWelcomeText.ForeColor = Color.White;
			// adjust rec device
			lblHeaderSelTitle.ForeColor = Color.FromArgb(56, 147, 193);
			lblHeaderSelText.ForeColor = Color.FromArgb(95, 95, 95);
			// test playback
			lblHeaderPlayTitle.ForeColor = Color.FromArgb(56, 147, 193);
			lblHeaderPlayText.ForeColor = Color.FromArgb(95, 95, 95);
			// finish
			lblFinishTitle.ForeColor = Color.FromArgb(52, 168, 40);
			lblFinishText.ForeColor = Color.FromArgb(95, 95, 95);
		}

		#endregion Events
		/// <summary>
		/// Raised through the wizard's OnFinish delegate; OnFinish is its only subscriber in
		/// AudioURT_Load.
		/// </summary>
		private event OnFinishHandler FinishEvent;

		/// <summary>
		/// Stops any playing sound first. If the user ticked either agree-to-fix box, a Fail report
		/// with agree-to-fix "Y" is sent and e.Cancel is left as it was.
		/// WorkerOnAssessmentInformationProcessed then closes the form once the report succeeds.
		/// Otherwise nothing is reported: e.Cancel is set, remote logging stops, and the form
		/// closes here.
		/// </summary>
		private void OnCancel(object sender, CancelEventArgs e)
		{ 
			WinAudio.StopSound();
			if (chkAgreeToFix.Checked || checkAgreeToFixNetwork.Checked)
			{
				_status = "Fail";
				_agreeToFix = "Y";
				CallAssessmentWebService(AssessmentWebService.AssessmentType.ProcessAssessmentInfo);
			}
			else
			{
				e.Cancel = true;
				_logWriter.RemoteLogUninitialize();
				Close();
			}
		}

		/// <summary>
		/// Get results for echo and calculates the overall result for audio test passed or fail
		/// </summary>
		private void OnFinish()
		{
			// Computes the final status from three saved results only. USBResult "False", a
			// network result of "fail" or an update result of "no" or "error" make it Fail. For
			// example, "True", "Pass" and "Yes" give Pass. A Fail set earlier by the R score, USB
			// or network handlers is replaced here. USBResult "" from the SRW path counts as
			// neither pass nor fail.
			try
			{
				_status = "Pass";
				//Check all tests are passed. else make the result is failed
				if (USBResult == "False" || NetworkConnectionTest.ToLower() == "Fail".ToLower() || (_isUpdated.ToLower() == "no" || _isUpdated.ToLower() == "error"))
				{
					_status = "Fail";
				}
				_agreeToFix = "N";
				// Both navigation buttons are disabled while the report is sent. The completion
				// handler closes the form on success.
				AudioURTWizard.NextEnabled = false;
				AudioURTWizard.BackEnabled = false;
				CallAssessmentWebService(AssessmentWebService.AssessmentType.ProcessAssessmentInfo);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Only switches the wait cursor on and back off; leaving the welcome page needs no other
		/// work here.
		/// </summary>
		private void WizardPageWelcome_CloseFromNext(object sender,
			Gui.Wizard.PageEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

			}
			catch (Exception ex)
			{
				throw;

			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// When a session already exists, for example one started from command-line arguments, the
		/// login page is skipped by moving forward at once. Otherwise Next stays disabled until
		/// WizardPageInputInfo_EnableNext sees the required fields filled.
		/// </summary>
		private void WizardPageInfoInput_ShowFromNext(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (!string.IsNullOrEmpty(AssessmentWebService.SessionId))
				{
					AudioURTWizard.Next();
				}
				else
				{
					AudioURTWizard.NextEnabled = false;
				}
			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
		/// <summary>
		/// With a session, going back skips the login page as well, so the user lands on the
		/// welcome page. Without one, Next is disabled again until the fields are valid.
		/// </summary>
		private void WizardPageInfoInput_ShowFromBack(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (!string.IsNullOrEmpty(AssessmentWebService.SessionId))
				{
					AudioURTWizard.Back();
				}
				else
				{
					AudioURTWizard.NextEnabled = false;
				}
			}
			catch (Exception ex)
			{
				throw;

			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}

		}

		/// <summary>
		/// Runs only while there is no session. It clears the error labels, copies the typed
		/// credentials into the service, and starts the matching session call. e.Page is pointed
		/// back at this page. The session completion handler calls Next when the UUID matches, or
		/// shows an error and keeps the user here. With complete command-line arguments nothing is
		/// started from here.
		/// </summary>
		private void WizardPageInfoInput_CloseFromNext(object sender,
			Gui.Wizard.PageEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// close only if it doesnt have UUID and SessionID 
				if (string.IsNullOrEmpty(AssessmentWebService.SessionId))
				{
					lblStartSessionError.Visible = false;
					lblLoginScreenISAError.Visible = false;
					lblMessageError.Visible = false;
					lblISAError.Visible = false;
					linkLabelForISA.Visible = false;
					linkLabelLoginISA.Visible = false;
					lblISAnotFound.Visible = false;

					// no successful cmd line passed arguments
					if (!_cmdLineSuccess)
					{
                        // Agent Login  
                        if (_isEmployee)
						{
							AssessmentWebService.Username = txtUsername.Text.Trim();
							AssessmentWebService.Domain = txtDomain.Text.Trim();
							// The password is trimmed like the other fields, so leading or
							// trailing spaces typed by the user are not sent.
							AssessmentWebService.Password = txtPassword.Text.Trim();
							CallAssessmentWebService(AssessmentWebService.AssessmentType.StartSessionAgent);
							e.Page = WizardPageInfoInput;
						}
						else // Applicant Login
						{
							AssessmentWebService.Firstname = txtFirstname.Text.Trim();
							AssessmentWebService.Lastname = txtLastname.Text.Trim();
							AssessmentWebService.Email = txtEmail.Text.Trim();
							// Form logins have no hire point id, so InformStableNetwork sends
							// nothing to hiring for these applicants.
							AssessmentWebService.HirepointId = string.Empty;
							CallAssessmentWebService(AssessmentWebService.AssessmentType.StartSession);
							e.Page = WizardPageInfoInput;
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw;

			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// When either device list is empty, Next is disabled and the agree-to-fix box and its
		/// labels appear. Ticking that box lets OnCancel report a Fail. Nothing here enables Next
		/// when both lists have items.
		/// </summary>
		private void ValidateAudioDevices()
		{
			// check for required devices
			if (cboBoxPlaybackDevice.Items.Count <= 0 ||
							cboBoxRecDevice.Items.Count <= 0)
			{
				AudioURTWizard.NextEnabled = false;
				lblAgreeToFix.Visible = true;
				lblAgreeToFixError.Visible = true;
				chkAgreeToFix.Visible = true;
			}
		}

		/// <summary>
		/// Shown when the R score is below the minimum. checkAgreeToFixNetwork is one of the two
		/// boxes OnCancel reads to decide whether to report a Fail.
		/// </summary>
		private void ShowAgreeToFixNetwork()
		{
			lblAgreeToFixNetwork.Visible = true;
			lblAgreeToFixErrorNetwork.Visible = true;
			checkAgreeToFixNetwork.Visible = true;
		}
		/// <summary>
		/// Hides the network agree-to-fix box and both of its labels; CalculateRScoreFinish calls
		/// it when the score reaches the minimum.
		/// </summary>
		private void HideAgreeToFixNetwork()
		{
			lblAgreeToFixNetwork.Visible = false;
			lblAgreeToFixErrorNetwork.Visible = false;
			checkAgreeToFixNetwork.Visible = false;
		}

		private void WizardPageSelectDevice_ShowFromBack(object sender,
			EventArgs e)
		{
		}


		// Init all audio and available devices
		private void WizardPageSelectDevice_ShowFromNext(object sender,
			EventArgs e)
		{
			// Initializes WinAudio and fills both device lists, but only while either list is
			// empty, so later visits keep the filled lists. If device setup throws, the inner
			// catch disables both lists, shows the no-audio message and blocks Next. The volume
			// sliders, timer and playout box are set up either way. Only the outer catch just
			// logs.
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Initialize the mic and speakers
				try
				{
					WinAudio.Initialize();
					// validate speakers and microphone
					if (cboBoxPlaybackDevice.Items.Count <= 0 ||
							cboBoxRecDevice.Items.Count <= 0)
					{
						_logWriter.WriteToLog("WizardPageSelectDevice_ShowFromNext - FillDeviceComboBox");
						WinAudio.FillDeviceComboBox(cboBoxPlaybackDevice,
							WinAudio.DataFlow.Render);
						// If filling left no selected item, SelectedItem is null and this throws,
						// which sends control to the inner catch.
						_playbackDeviceSelected = cboBoxPlaybackDevice.SelectedItem.ToString();
						cboBoxPlaybackDevice.SelectedIndexChanged +=
							cboBoxPlaybackDevice_SelectedIndexChanged;

						WinAudio.FillDeviceComboBox(cboBoxRecDevice,
							WinAudio.DataFlow.Capture);
						
						_recDeviceSelected = cboBoxRecDevice.SelectedItem.ToString();
						cboBoxRecDevice.SelectedIndexChanged +=
							cboBoxRecDevice_SelectedIndexChanged;
					}
					// Checked after the fill attempt, so a machine with no playback or no capture
					// device shows the agree-to-fix controls.
					ValidateAudioDevices();
				}
				catch (Exception ex1)
				{
					cboBoxPlaybackDevice.Enabled = false;
					cboBoxRecDevice.Enabled = false;
					lblNoAudioError.Text = "Please verify your audio hardware.\n Select the skip checkbox if you have been told a headset is not required.";
					lblNoAudioError.Visible = true;
					AudioURTWizard.NextEnabled = false;
				}

				// Runs even after the inner catch, so the sliders take whatever volumes WinAudio
				// reports.
				trackBarMasterVol.Value = WinAudio.MasterVol;
				trackBarMasterVol2.Value = WinAudio.MasterVol;
				trackBarFineVol.Value = WinAudio.FineVol;
				timer1.Enabled = true;
				chkPlayout.Checked = true;
				// The skip box is always shown but only usable when the service property
				// enable_skip_audio_check is "Y".
				chkSkipAudioCheck.Enabled = _enableSkipAudioCheck == "Y";
				chkSkipAudioCheck.Visible = true;
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WizardPageSelectDevice_ShowFromNext exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// With the skip box ticked, the playback and microphone pages are bypassed and the wizard
		/// goes to the R score page. Next is then disabled either way, and the R score completion
		/// enables it again.
		/// </summary>
		private void WizardPageAdjustAudio_ShowFromNext(object sender, EventArgs e)
		{
			// skip checkbox will go to adjust mic form, select device form without calculate rscore
			if (SkipAudioCheck)
			{
				AudioURTWizard.NextTo(WizardNetwork);
			}
			AudioURTWizard.NextEnabled = false;
		}

		private void WizardPageAdjustMic_ShowFromNext(object sender, EventArgs e)
		{
			// Next waits for the user to tick chkMicResult, which VerifyRec enables only after a
			// recording has been checked.
			AudioURTWizard.NextEnabled = false;
		}

		/// <summary>
		/// A run from a folder whose name contains "-SRW" skips the USB test. It sets USBResult to
		/// "", which OnFinish treats as neither pass nor fail and the report sends as an empty
		/// IsPresent. Other runs reset the page to its instruction picture and disable Next until a
		/// test finishes.
		/// </summary>
		private void WizardUSB_ShowFromNext(object sender,
			EventArgs e)
		{
			// Making sure that USB is not checked while coming from a Employee Trouble shoot
			
			if(System.IO.Path.GetFileName(System.IO.Directory.GetCurrentDirectory()).Contains("-SRW"))
			{
				USBResult = "";
				AudioURTWizard.Next();
			}
			else
			{
				AudioURTWizard.NextEnabled = false;
				// success and failed labels are invisivle
				lblpassmsg.Visible = false;
				Check_mark_image.Visible = false;
				lblUSBErrorLink.Visible = false;
				lblfailmsg.Visible = false;
				// show instruction
				pictureBox2.Visible = true;
				lblusbnext.Visible = false;
				lblnodevice.Visible = false;
				lblError.Visible = false;
			}
		}

		/// <summary>
		/// In an SRW run, entering the USB page backwards passes it by going back again; the cursor
		/// is reset in finally either way.
		/// </summary>
		private void WizardUSB_ShowFromBack(object sender, EventArgs e)
		{
			try
			{
				// Throws user back to the SRW screen as there are only 2 screens here
				
				if (System.IO.Path.GetFileName(System.IO.Directory.GetCurrentDirectory()).Contains("-SRW"))
				{
					AudioURTWizard.Back();
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Hides any earlier result and disables Next until a check completes. The update button
		/// keeps its text, so a return to this page after a "No" result still offers the download.
		/// </summary>
		private void WizardWindowsUpdate_ShowFromNext(object sender, EventArgs e)
		{
			lblWindowsInstallError.Visible = false;
			label29.Visible = false;
			AudioURTWizard.NextEnabled = false;
			lblWinUpdateResultStatus.Visible = false;
			lblWinUpdateMoreInfo.Visible = false;
			picWindowsUpdate.Visible = false;
		}

		/// <summary>
		/// Hides old pass and fail messages and disables Next until btnNetworkConnection_Click's
		/// check completes.
		/// </summary>
		private void WizardNetworkConnectios_ShowFromNext(object sender, EventArgs e)
		{
			// success or faild information is hidden
			AudioURTWizard.NextEnabled = false;
			lblNetworkConnectionTestFail.Visible = false;
			lblNetworkConnectionTestPass.Visible = false;
			lblFailedNetworkNote.Visible = false;
		}

		/// <summary>
		/// Builds one line for each failed area, using the same three tests as OnFinish. An empty
		/// string means nothing failed. For example, USBResult "False" with network "Pass" and
		/// update "Yes" returns only the USB line.
		/// </summary>
		private string GetFinalScreenErrorMessage()
		{
			//Display the apropriate message on the final screen when something fails
			StringBuilder error_message= new StringBuilder();
			if (USBResult == "False" )
			{
				error_message.Append("Your USB drive specifications did not meet our requirements.\n");
			}
			if (NetworkConnectionTest.ToLower()== "Fail".ToLower())
			{
				error_message.Append("Your network specifications did not meet our requirements.\n");
			}
			if (_isUpdated.ToLower() == "no" || _isUpdated.ToLower() == "error")
			{
				error_message.Append("Your windows specifications did not meet our requirements.\n");
			}
			return error_message.ToString();
		}

		private void WizardPageFinish_ShowFromNext(object sender,
			EventArgs e)
		{
			// A non-empty message selects the failure layout with the text in lblFinalFinishFail.
			// Otherwise the success title and text are shown.
			string error_message = GetFinalScreenErrorMessage();
			// show the failure summary
			if (error_message !="")
			{
				FinishLink.Visible = false;
				lbl_Final_Fail.Visible = true;
				lblFinishTitle.Visible= false;
				
				lblFinishText.Visible = false;
				label27.Visible = false;

				lblFinishCloseText.Visible = true;
				lblFinalFinishFail.Visible = true;
				lblFinalFinishFail.Text = error_message;

				lblFinalLink.Visible = false;
			}
            // show the successful completion message 
			else
			{
				label27.Visible = false;
				lblFinalLink.Visible = false;
				lbl_Final_Fail.Visible = false;
				lblFinishTitle.Visible = true;
				// The USB failure picture is hidden only on success; the failure branch leaves it
				// at its designer visibility.
				USBFailPicturebox.Visible = false;

				lblFinishText.Visible = true;

				FinishLink.Visible = false;
				lblFinishCloseText.Visible = false;
				lblFinalFinishFail.Visible = false;
			}
		}

		/// <summary>
		/// Entering the microphone page backwards stops any recording and resets the test button
		/// and wait bar. With skip on, the wizard jumps back to device selection. There, if a
		/// device list is empty, the lists are disabled and Next is enabled so the user can still
		/// continue without audio.
		/// </summary>
		protected void WizardPageAdjustMic_ShowFromBack(object sender,
			EventArgs e)
		{
			// stops recording test
			try
			{
				WinAudio.StopRecording();
				btnTest.Text = @"Test";
				ShowWaitProgress(false, string.Empty);
				if (SkipAudioCheck)
				{
					AudioURTWizard.NextTo(WizardPageSelectDevice);
					if (cboBoxPlaybackDevice.Items.Count <= 0 ||
							cboBoxRecDevice.Items.Count <= 0)
					{
						cboBoxPlaybackDevice.Enabled = false;
						cboBoxRecDevice.Enabled = false;
						AudioURTWizard.NextEnabled = true;
					}
				}
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WizardPageAdjustMic_ShowFromBack exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
		}

		protected void WizardPageAdjustMic_CloseFromBack(object sender,
		Gui.Wizard.PageEventArgs e)
		{
			try
			{
				// Leaving the page backwards must stop the recording, or it would keep running
				// while another page is shown.
				WinAudio.StopRecording();
				btnTest.Text = @"Test";
				ShowWaitProgress(false, string.Empty);
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WizardPageAdjustMic_CloseFromBack exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
		}

		// naudio recorder handle
		public void OnDataAvailable(object sender, WaveInEventArgs e)
		{
			// NAudio raises this off the UI thread, so the call is re-posted with BeginInvoke.
			// Once the value WinAudio.OnDataAvailable returns for the buffer reaches 30, recording
			// stops, which leads to OnRecordingStopped.
			if (InvokeRequired)
			{
				BeginInvoke(new EventHandler<WaveInEventArgs>(OnDataAvailable),
					new object[] { sender, e });
			}
			else
			{
				if (WinAudio.OnDataAvailable(e.Buffer, e.BytesRecorded) >= 30)
				{
					WinAudio.StopRecording();
				}
			}
		}

		// naudio recorder handle
		public void OnRecordingStopped(object sender, NAudio.Wave.StoppedEventArgs e)
		{
			// Marshals to the UI thread, lets WinAudio finish the recording, and resets the button
			// text. A recording error is logged and shown before VerifyRec runs, so the check
			// still happens after a failed recording.
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new EventHandler<NAudio.Wave.StoppedEventArgs>(OnRecordingStopped),
						new object[] { sender, e });
				}
				else
				{
					WinAudio.naudioOnRecordingStopped();
					btnTest.Text = @"Test";
					if (e != null && e.Exception != null)
					{
						string errorMessage = string.Format("A problem was encountered during recording {0}",
							e.Exception.Message);
						_logWriter.WriteToLog(errorMessage, LogWriter.LogLevelEnum.Error);
						MessageBox.Show(errorMessage);
					}
					VerifyRec();
				}
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("OnRecordingStopped StoppedEventArgs exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
		}

		// wmmrecord handle
		public void OnWmmRecordingStopped(object sender,
			EventArgs e)
		{
			// Same as OnRecordingStopped for the non-NAudio recorder, without the WinAudio finish
			// call or error reporting.
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new EventHandler<EventArgs>(OnWmmRecordingStopped),
						new[] { sender, e });
				}
				else
				{
					btnTest.Text = @"Test";
					VerifyRec();
				}
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("OnRecordingStopped EventArgs exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
		}

		// Event for form closed
		private void AudioURT_FormClosed(object sender,
			FormClosedEventArgs e)
		{
			// Deletes the temporary recording when WinAudio has an output file name, then stops
			// remote logging. The two steps sit in separate try blocks, so a failed delete still
			// lets the remote log shut down.
			try
			{
				_logWriter.WriteToLog(@"AudioURT - AudioURT_FormClosed");
				// cleaning any temporari recording
				if (WinAudio.OutputFilename != null)
				{
					string tmpFilename = Path.Combine(WinAudio.OutputFolder,
						WinAudio.OutputFilenameRecording);
					if (tmpFilename.Length > 0)
					{
						_logWriter.WriteToLog(string.Format("AudioURT - AudioURT_FormClosed - File Delete: {0}",
							tmpFilename));
						File.Delete(tmpFilename);
					}
				}
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("AudioURT_FormClosed exception: " + ex.Message, LogWriter.LogLevelEnum.Error);

				MessageBox.Show(ex.Message);
			}

			// uninitialize the remote logger.
			try
			{
				_logWriter.RemoteLogUninitialize();
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog(@"AudioURT_FormClosed closing remote log exception: " + ex.Message);
			}
		}

		// form button play for playback test.
		private void btnPlay_Click(object sender, EventArgs e)
		{
			// Toggles playback. While playing, both navigation buttons are disabled and the button
			// reads Stop; a second click stops the sound and restores them.
			try
			{
				if (WinAudio.PlayingSound)
				{
					// stop playing
					WinAudio.StopSound();
					WizardBtnBackEnable(true);
					WizardBtnNextEnable(true);
					btnPlay.Text = @"Play";
					ShowWaitProgress(false, string.Empty);
				}
				else
				{
					// 1. play record here
					WizardBtnBackEnable(false);
					WizardBtnNextEnable(false);
					ShowWaitProgress(true, @"Playing ...");
					WinAudio.PlaySound();
					btnPlay.Text = @"Stop";
				}
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("PlayClick exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
				MessageBox.Show(ex.Message);
			}
		}

		// form button rec for record test.
		private void btnTest_Click(object sender, EventArgs e)
		{
			// Toggles a recording test. Only Back is disabled while recording. A recording can
			// also end on its own through OnDataAvailable, and OnRecordingStopped then resets the
			// button text.
			try
			{
				if (!WinAudio.IsRecording)
				{
					WizardBtnBackEnable(false);
					ShowWaitProgress(true, @"Recording ...");
					_logWriter.WriteToLog(@"AudioURT - WinAudio.StartRecording");
					// 2. record here
					WinAudio.StartRecording();
					btnTest.Text = @"Stop Test";
				}
				else
				{
					WizardBtnBackEnable(true);
					_logWriter.WriteToLog(@"AudioURT - WinAudio.StopRecording");
					WinAudio.StopRecording();
					btnTest.Text = @"Test";
					ShowWaitProgress(false, string.Empty);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		// Calculate rscore for naudio thread callback
		private void VerifyRec()
		{
			// When chkPlayout is ticked, the recording just made is played back from the output
			// folder. chkMicResult becomes usable only when WinAudio.CheckSilence returns true,
			// and that box in turn controls Next.
			if (chkPlayout.Checked)
			{
				//verify
				WinAudio.PlaySound(Path.Combine(WinAudio.OutputFolder,
					WinAudio.OutputFilenameRecording), false);
			}
			if (WinAudio.CheckSilence(string.Empty))
			{
				chkMicResult.Enabled = true;
			}
		}

		public string GetRecDevSelected()
		{
			// Throws when no recording device is selected, as SelectedItem is then null.
			return cboBoxRecDevice.SelectedItem.ToString();
		}

		public string GetPlayDevSelected()
		{
			// Throws when no playback device is selected.
			return cboBoxPlaybackDevice.SelectedItem.ToString();
		}

		/// <summary>
		/// In NAudio mode the list items are MMDevice objects, so the selected one becomes
		/// WinAudio's recording device and its name is shown. In the other mode only the item text
		/// is kept for GetComboRecDeviceSelText. Errors go to a message box.
		/// </summary>
		private void cboBoxRecDevice_SelectedIndexChanged(object sender,
			EventArgs e)
		{
			try
			{
				var cmb = (ComboBox)sender;
				if (WinAudio.CurrentAudioType == WinAudio.AudioType.NAudio)
				{
					WinAudio.RecDevice = (NAudio.CoreAudioApi.MMDevice)cmb.Items[cmb.SelectedIndex];
					lblRecDevice.Text = WinAudio.RecDevice.FriendlyName;
				}
				else
				{
					_recDeviceSelected = cmb.SelectedItem.ToString();
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message);
			}
		}

		/// <summary>
		/// Same as the recording list but for the playback device. The text kept in the other mode
		/// is returned by GetComboPlaybackDeviceSelText.
		/// </summary>
		private void cboBoxPlaybackDevice_SelectedIndexChanged(object sender,
			EventArgs e)
		{
			try
			{
				var cmb = (ComboBox)sender;
				if (WinAudio.CurrentAudioType == WinAudio.AudioType.NAudio)
				{
					WinAudio.PlaybackDevice =
						(NAudio.CoreAudioApi.MMDevice)cmb.Items[cmb.SelectedIndex];
					lblPlaybackDevice.Text = WinAudio.PlaybackDevice.FriendlyName;
				}
				else
				{
					_playbackDeviceSelected = cmb.SelectedItem.ToString();
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message);
			}
		}

		/// <summary>
		/// Maps the 0 to 100 slider to a 0.0 to 1.0 volume; 75 becomes 0.75. In NAudio mode this
		/// sets the playback device master level, otherwise the output volume.
		/// </summary>
		private void trackBarMasterVol_Scroll(object sender, EventArgs e)
		{
			try
			{
				if (WinAudio.CurrentAudioType == WinAudio.AudioType.NAudio)
				{
					WinAudio.PlaybackDevice.AudioEndpointVolume.MasterVolumeLevelScalar =
						trackBarMasterVol.Value / 100f;
				}
				else
				{
					// wmm
					WinAudio.SetOutVolume(trackBarMasterVol.Value / 100f);
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message);
			}
		}

		/// <summary>
		/// In NAudio mode every channel of the playback device gets the same level; slider 40 sets
		/// each channel to 0.40. In the other mode this sets the same output volume as the master
		/// slider.
		/// </summary>
		private void trackBarWaveVol_Scroll(object sender, EventArgs e)
		{
			try
			{
				if (WinAudio.CurrentAudioType == WinAudio.AudioType.NAudio)
				{
					if (WinAudio.PlaybackDevice.AudioEndpointVolume.Channels.Count > 0)
					{
						for (int i = 0;
							 i <
							 WinAudio.PlaybackDevice.AudioEndpointVolume.Channels.Count;
							 i++)
						{
							WinAudio.PlaybackDevice.AudioEndpointVolume.Channels[i].VolumeLevelScalar =
								trackBarWaveVol.Value / 100f;
						}
					}
				}
				else
				{
					WinAudio.SetOutVolume(trackBarWaveVol.Value / 100f);
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message);
			}

		}

		/// <summary>
		/// In NAudio mode this slider sets the recording device's master level. In the other mode
		/// it sets the output volume, like the playback sliders.
		/// </summary>
		private void trackBarFineVol_Scroll(object sender, EventArgs e)
		{
			try
			{
				if (WinAudio.CurrentAudioType == WinAudio.AudioType.NAudio)
				{
					// this is a bit of a hack
					WinAudio.RecDevice.AudioEndpointVolume.MasterVolumeLevelScalar =
						trackBarFineVol.Value / 100f;
				}
				else
				{
					// wmm
					WinAudio.SetOutVolume(trackBarFineVol.Value / 100f);
				}
			}
			catch (Exception error)
			{
				MessageBox.Show(error.Message);
			}
		}

		/// <summary>
		/// Device volume changes arrive off the UI thread, so the call is re-run with a blocking
		/// Invoke. Levels are scaled and truncated to the slider range; 0.426 becomes 42. Each loop
		/// pass overwrites the wave slider, so the last channel's level is what stays shown.
		/// </summary>
		public void AudioEndpointVolume_OnVolumeNotification(
			NAudio.CoreAudioApi.AudioVolumeNotificationData data)
		{
			if (InvokeRequired)
			{
				object[] parameters = { data };
				Invoke(new NAudio.CoreAudioApi.AudioEndpointVolumeNotificationDelegate(this.AudioEndpointVolume_OnVolumeNotification),
						parameters);
				return;
			}
			trackBarMasterVol.Value = (int)(data.MasterVolume * 100);
			if (data.ChannelVolume.Count() > 0)
			{
				for (int i = 0;
					 i < WinAudio.PlaybackDevice.AudioEndpointVolume.Channels.Count;
					 i++)
				{
					trackBarWaveVol.Value = (int)(data.ChannelVolume[i] * 100);
				}
			}
		}

		/// <summary>
		/// Mirrors the recording device's master level on the fine slider, with the same Invoke
		/// marshaling and truncation as the playback notification.
		/// </summary>
		public void RecEndpointVolume_OnVolumeNotification(NAudio.CoreAudioApi.AudioVolumeNotificationData data)
		{
			if (InvokeRequired)
			{
				object[] parameters = { data };
				Invoke(new NAudio.CoreAudioApi.AudioEndpointVolumeNotificationDelegate(
					RecEndpointVolume_OnVolumeNotification), parameters);
				return;
			}

			trackBarFineVol.Value = (int)(data.MasterVolume * 100);
		}

		// call to our microsoft uuid dll
		private string GetUUID()
		{
			// An empty id from the UUID manager becomes "1". Exceptions go back to WorkerGetUUID,
			// which logs them.
			string id = string.Empty;

			try
			{
				id = _uuidManager.GetUUID();
				if (string.IsNullOrEmpty(id))
				{
					id = "1";
					UUIDManager.GetHardwareString();
				}
			}
			catch (Exception e)
			{
				throw;
			}
			return id;
		}

		/// <summary>
		/// For each device address found under the USB controllers, queries Win32_PnPEntity by that
		/// address and collects every match. The result can be empty when no USB devices are
		/// reported.
		/// </summary>
		public IList<ManagementBaseObject> GetUsbDevices()
		{
			var usbDeviceAddresses = LookUpUsbDeviceAddresses();
			var usbMis = new List<ManagementBaseObject>();

			foreach (string usbDeviceAddress in usbDeviceAddresses)
			{
				foreach (ManagementBaseObject device in
					QueryMi(
						"Select * from Win32_PnPEntity where PNPDeviceID = " +
						usbDeviceAddress))
				{
					usbMis.Add(device);
				}
			}
			return usbMis;
		}

		/// <summary>
		/// Each Win32_USBControllerDevice's Dependent path ends in DeviceID="…". Splitting at the
		/// first "DeviceID=" keeps the quoted, escaped value, which GetUsbDevices puts straight
		/// into its WQL where clause. A path without that text throws on index [1].
		/// </summary>
		public IList<string> LookUpUsbDeviceAddresses()
		{
			ManagementObjectCollection usbControllers =
				QueryMi("Select * from Win32_USBControllerDevice");

			var deviceList = new List<string>();
			foreach (ManagementBaseObject usbController in usbControllers)
			{
				string address = ((string)usbController.GetPropertyValue("Dependent"));
				address = address.Split(new[] { "DeviceID=" }, 2,
				StringSplitOptions.None)[1];
				deviceList.Add(address);
			}
			return deviceList;
		}

		/// <summary>
		/// Runs a WMI query and disposes the searcher after Get; the returned collection is owned
		/// by the caller.
		/// </summary>
		public ManagementObjectCollection QueryMi(string query)
		{
			var searcher = new ManagementObjectSearcher(query);
			ManagementObjectCollection devices = searcher.Get();
			searcher.Dispose();

			return devices;
		}

		/// <summary>
		/// Each of the six login text boxes re-runs the same Next check, so the button follows the
		/// fields as the user types.
		/// </summary>
		private void txtFirstname_TextChanged(object sender, EventArgs e)
		{

			WizardPageInputInfo_EnableNext();
		}

		private void txtLastname_TextChanged(object sender, EventArgs e)
		{
			WizardPageInputInfo_EnableNext();
		}

		private void txtEmail_TextChanged(object sender, EventArgs e)
		{
			WizardPageInputInfo_EnableNext();
		}

		private void txtUsername_TextChanged(object sender, EventArgs e)
		{
			WizardPageInputInfo_EnableNext();
		}

		private void txtDomain_TextChanged(object sender, EventArgs e)
		{
			WizardPageInputInfo_EnableNext();
		}

		private void txtPassword_TextChanged(object sender, EventArgs e)
		{
			WizardPageInputInfo_EnableNext();
		}

		/// <summary>
		/// Shows the employee fields (user name, domain, password) when bApplicant is false and the
		/// applicant fields (first name, last name, email) when it is true.
		/// </summary>
		private void ShowLoginFields(bool bApplicant)
		{
			// employee fields
			lblUsername.Visible = !bApplicant;
			lblDomain.Visible = !bApplicant;
			lblPassword.Visible = !bApplicant;
			txtUsername.Visible = !bApplicant;
			txtDomain.Visible = !bApplicant;
			txtPassword.Visible = !bApplicant;

			// applicant fields
			lblFirstname.Visible = bApplicant;
			lblLastname.Visible = bApplicant;
			lblEmail.Visible = bApplicant;
			txtFirstname.Visible = bApplicant;
			txtLastname.Visible = bApplicant;
			txtEmail.Visible = bApplicant;
		}

		/// <summary>
		/// Employees need user name, domain and password. Everyone else needs email, first and last
		/// name. Text of only spaces counts as filled here, but the values are trimmed when sent,
		/// so they arrive empty.
		/// </summary>
		private void WizardPageInputInfo_EnableNext()
		{
			if (_isEmployee)
			{
				if (string.IsNullOrEmpty(txtUsername.Text) || string.IsNullOrEmpty(txtDomain.Text) || string.IsNullOrEmpty(txtPassword.Text))
				{
					AudioURTWizard.NextEnabled = false;
				}
				else
				{
					AudioURTWizard.NextEnabled = true;
				}
			}
			else
			{
				if (string.IsNullOrEmpty(txtEmail.Text) || string.IsNullOrEmpty(txtFirstname.Text) || string.IsNullOrEmpty(txtLastname.Text))
				{
					AudioURTWizard.NextEnabled = false;
				}
				else
				{
					AudioURTWizard.NextEnabled = true;
				}
			}
		}
	

		/// <summary>
		/// Next follows the box: ticking it after a test recording allows moving on, clearing it
		/// blocks Next again.
		/// </summary>
		private void chkMicResult_CheckedChanged(object sender, EventArgs e)
		{
			if (chkMicResult.Checked)
			{
				AudioURTWizard.NextEnabled = true;
			}
			else
			{
				AudioURTWizard.NextEnabled = false;
			}
		}

		/// <summary>
		/// Public so code holding this form, such as WinAudio, can switch the wizard's Next button.
		/// </summary>
		public void WizardBtnNextEnable(bool enabled)
		{
			AudioURTWizard.NextEnabled = enabled;
		}

		/// <summary>
		/// Public for the same reason as WizardBtnNextEnable, for the Back button.
		/// </summary>
		public void WizardBtnBackEnable(bool enabled)
		{
			AudioURTWizard.BackEnabled = enabled;
		}

		public string GetComboRecDeviceSelText()
		{
			// Returns the name saved when the list was filled or, outside NAudio mode, at the last
			// selection change.
			return _recDeviceSelected;
		}

		public string GetComboPlaybackDeviceSelText()
		{
			return _playbackDeviceSelected;
		}

		/// <summary>
		/// Writes Succeed=YES under HKLM\Software\CalnoTo\Assessment\URT. Keys that already exist
		/// are opened and missing ones are created. If Software itself can't be opened, nothing is
		/// written, yet the method still logs OK and returns true. Any exception, such as denied
		/// write access, is logged and returns false.
		/// </summary>
		private bool WriteRegistrySucceed()
		{
			try
			{
				RegistryKey softwareKey =
					Registry.LocalMachine.OpenSubKey("Software", true);
				if (softwareKey != null)
				{
					RegistryKey calnotoKey = softwareKey.OpenSubKey("CalnoTo", true);
					if (calnotoKey != null)
					{
						// CreateSubKey opens the key when it exists and creates it when it doesn't.
						RegistryKey assessmentKey = calnotoKey.CreateSubKey("Assessment");
						if (assessmentKey != null)
						{
							RegistryKey urtKey = assessmentKey.CreateSubKey("URT");
							urtKey.SetValue("Succeed", "YES");
						}
					}
					else
					{
						calnotoKey = softwareKey.CreateSubKey("CalnoTo");
						if (calnotoKey != null)
						{
							RegistryKey assessmentKey = calnotoKey.OpenSubKey("Assessment", true);
							if (assessmentKey != null)
							{
								RegistryKey urtKey = assessmentKey.OpenSubKey("URT", true);
								if (urtKey != null)
								{
									urtKey.SetValue("Succeed", "YES");
								}
								else
								{
									urtKey = assessmentKey.CreateSubKey("URT");
									if (urtKey != null)
										urtKey.SetValue("Succeed", "YES");
								}
							}
							else
							{
								assessmentKey = calnotoKey.CreateSubKey("Assessment");
								if (assessmentKey != null)
								{
									RegistryKey urtKey = assessmentKey.OpenSubKey("URT", true);
									if (urtKey != null)
									{
										urtKey.SetValue("Succeed", "YES");
									}
									else
									{
										urtKey = assessmentKey.CreateSubKey("URT");
										if (urtKey != null)
											urtKey.SetValue("Succeed", "YES");
									}
								}
							}
						}
					}
				}
				_logWriter.WriteToLog("WriteRegistrySucceed OK");
				return true;
			}
			catch (Exception error)
			{
				_logWriter.WriteToLog("WriteRegistrySucceed exception: " + error.Message, LogWriter.LogLevelEnum.Error);
				return false;
			}
		}
		#region Background workers

		/// <summary>
		/// Method for create workers that execute asynchronous calls
		/// </summary>
		/// <param name="assessmentType"></param>
		private void CallAssessmentWebService(AssessmentWebService.AssessmentType assessmentType)
		{
			// Maps each assessment type to a DoWork and completion handler pair on a new worker,
			// shows the matching wait message, and starts it. Each call replaces the worker in
			// _backgroundWorker. A type with no case starts nothing.
			bool create_backgroundworker = true;

			switch (assessmentType)
			{
				// get uuid
				case AssessmentWebService.AssessmentType.GetUUID:
					_backgroundWorker = new BackgroundWorker();
					_backgroundWorker.DoWork += WorkerGetUUID;
					_backgroundWorker.RunWorkerCompleted += WorkerOnGetUUID;
					ShowWaitProgress(true, @"Getting unique ID...");
					break;

				// check version
				case AssessmentWebService.AssessmentType.CheckVersion:
					_backgroundWorker = new BackgroundWorker();
					_backgroundWorker.DoWork += WorkerCheckVersion;
					_backgroundWorker.RunWorkerCompleted += WorkerOnVersionChecked;
					ShowWaitProgress(true, @"Checking software version...");
					break;

				// check session
				case AssessmentWebService.AssessmentType.StartSession:
					_backgroundWorker = new BackgroundWorker();
					_backgroundWorker.DoWork += WorkerStartSession;
					_backgroundWorker.RunWorkerCompleted += WorkerOnSessionStarted;
					ShowWaitProgress(true, @"Starting session...");
					break;

				// Starting Agent session
				case AssessmentWebService.AssessmentType.StartSessionAgent:
					_backgroundWorker = new BackgroundWorker();
					_backgroundWorker.DoWork += WorkerStartSessionAgent;
					_backgroundWorker.RunWorkerCompleted += WorkerOnSessionAgentStarted;
					ShowWaitProgress(true, @"Starting agent session...");
					break;

				case AssessmentWebService.AssessmentType.GetRequirementUrl:
					_backgroundWorker = new BackgroundWorker();
					_backgroundWorker.DoWork += WorkerGetRequirementUrl;
					_backgroundWorker.RunWorkerCompleted += WorkerOnGetRequirementUrl;
					ShowWaitProgress(true, @"Getting USB requirement url...");
					break;

				case AssessmentWebService.AssessmentType.CheckWindowsUpdate:
					_backgroundWorker = new BackgroundWorker();
					_backgroundWorker.DoWork += WorkerCheckWindowsUpdate;
					_backgroundWorker.RunWorkerCompleted += WorkerOnCheckWindowsUpdate;
					ShowWaitProgress(true, @"Checking for Updates...");
					break;

				case AssessmentWebService.AssessmentType.DownloadWindowsUpdate:
					_backgroundWorker = new BackgroundWorker();
					_backgroundWorker.DoWork += WorkerDownloadWindowsUpdate;
					_backgroundWorker.RunWorkerCompleted += WorkerOnDownloadWindowsUpdate;
					ShowWaitProgress(true, @"Downloading Updates...");
					break;

				case AssessmentWebService.AssessmentType.CheckNetworkConnection:
					_backgroundWorker = new BackgroundWorker();
					_backgroundWorker.DoWork += WorkerCheckNetworkConnection;
					_backgroundWorker.RunWorkerCompleted += WorkerOnCheckNetworkConnection;
					ShowWaitProgress(true, @"Checking Network...");
					break;

				case AssessmentWebService.AssessmentType.GetUSBDetailList:
					_backgroundWorker = new BackgroundWorker();
					_backgroundWorker.DoWork += WorkerGetUSBDetailList;
					_backgroundWorker.RunWorkerCompleted += WorkerOnGetUSBDetailList;
					ShowWaitProgress(true, @"Getting allowed USB configurations...");
					break;

				case AssessmentWebService.AssessmentType.ProcessAssessmentInfo:
					_backgroundWorker = new BackgroundWorker();
					_backgroundWorker.DoWork += WorkerProcessAssessmentInformation;
					_backgroundWorker.RunWorkerCompleted += WorkerOnAssessmentInformationProcessed;
					ShowWaitProgress(true, @"Processing assessment information...");
					break;
				default:
					create_backgroundworker = false;
					break;
			}


			if (create_backgroundworker) _backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Call the service to get uuid
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WorkerGetUUID(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread. If GetUUID throws, the error is logged and e.Result stays
			// null, which WorkerOnGetUUID turns into "1".
			try
			{
				AssessmentWebService.Uuid = GetUUID();
				_logWriter.WriteToLog("UUID: " + AssessmentWebService.Uuid, LogWriter.LogLevelEnum.Debug);
				e.Result = AssessmentWebService.Uuid;
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerGetUUID exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
		}

		/// <summary>
		/// Load UUID from local machine.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WorkerOnGetUUID(object sender,
			RunWorkerCompletedEventArgs e)
		{
			// A null or empty worker result sets the service UUID to "1"; otherwise the id read
			// from the machine is kept.
			try
			{
				var result = (string)e.Result;
				if (e != null)
				{
					if (string.IsNullOrEmpty(result))
					{
						AssessmentWebService.Uuid = "1";
					}
					else
					{
						AssessmentWebService.Uuid = result;
					}
				}
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerOnGetUUID exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
		}

		/// <summary>
		/// Check the version getting the info from service
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WorkerCheckVersion(object sender, DoWorkEventArgs e)
		{
			// The SRW flag uses the same folder-name test as the USB page and is passed to the
			// service's version check.
			try
			{
				BackgroundWorker worker = sender as BackgroundWorker;
				bool isSRWUser = System.IO.Path.GetFileName(System.IO.Directory.GetCurrentDirectory()).Contains("-SRW");
				e.Result = AssessmentWebService.CheckVersion(worker, e, isSRWUser);
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerCheckVersion exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
				// A failed check, as CheckVersion gives one: Succeed false and no link.
				e.Result = new CheckVersionResult();
			}
		}

		/// <summary>
		/// When the version and validations are ok, redirect the vista to convert logon.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WorkerOnVersionChecked(object sender,
			RunWorkerCompletedEventArgs e)
		{
			// On success, a command-line session is started if the arguments allow one. Otherwise
			// Next is enabled to leave the welcome page. On failure, the version error and a link
			// to the required version are shown and Next stays disabled. The link handler is added
			// again on each failed check.
			try
			{
				ShowWaitProgress(false, string.Empty);
				if (_backgroundWorker != null)
					_backgroundWorker.Dispose();

				var result = (CheckVersionResult)e.Result;
				if (e != null)
				{
					// success on checking  the required version
					if (result.Succeed)
					{
						if (!StartSessionCmdLine())
						{
							// visit welcome page
							AudioURTWizard.NextEnabled = true;
						}
					}
					else // error checking version no  match
					{
						lblMessageError.Visible = true;
						lnkVersionError.Visible = true;
						lblISAnotFound.Visible = false;
						lblISAError.Visible = false;
						linkLabelForISA.Visible = false;
						var link = new System.Windows.Forms.LinkLabel.Link { LinkData = result.Url };
						lnkVersionError.Links.Clear();
						lnkVersionError.Links.Add(link);
						lnkVersionError.LinkClicked +=
							LinkedLabelClicked;
						AudioURTWizard.NextEnabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerOnVersionChecked exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
		}

		/// <summary>
		/// The URL returned here becomes the link data on lblUSBErrorLink in
		/// WorkerOnGetRequirementUrl.
		/// </summary>
		private void WorkerGetRequirementUrl(object sender, DoWorkEventArgs e)
		{
			try
			{
				BackgroundWorker worker = sender as BackgroundWorker;
				e.Result = AssessmentWebService.GetUSBRequirenentLink(worker, e);
				return;
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerGetRequirementUrl exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
				// No link, as GetUSBRequirenentLink gives on a failure.
				e.Result = string.Empty;
			}
		}


		private void WorkerOnGetRequirementUrl(object sender, RunWorkerCompletedEventArgs e)
		{
			// Reached only after a failed or missing USB drive, so it always records a USB
			// failure. Next is enabled so the user can go on with the failure recorded. Removing
			// the handler before adding it keeps a single subscription across repeated tests.
			_status = "Fail";
			AudioURTWizard.NextEnabled = true;
			USBResult = "False";
			ShowWaitProgress(false, string.Empty);


			if (_backgroundWorker != null)
				_backgroundWorker.Dispose();


			// USB Check Failed
			pictureBox2.Visible = true;
			lblUSBErrorLink.Visible = true;
			var link = new System.Windows.Forms.LinkLabel.Link { LinkData = e.Result.ToString() };
			lblUSBErrorLink.Links.Clear();
			lblUSBErrorLink.Links.Add(link);
			lblUSBErrorLink.LinkClicked -= USBErrorLinkedLabelClicked;
			lblUSBErrorLink.LinkClicked += USBErrorLinkedLabelClicked;

			// USB device present
			if (_usbPresent)
			{
				// The message names the first check that failed, in this order: manufacturer,
				// model, then size. A drive whose manufacturer is allowed but whose model isn't
				// gets "Incorrect Model".
				lblfailmsg.Visible = true;

				if (check_manufacturer == 1)
				{
					lblError.Text = "Your USB drive doesn't meet our specs. Incorrect Manufacturer.";
				}
				else if (check_model == 1)
				{
					lblError.Text = "Your USB drive doesn't meet our specs. Incorrect Model.";
				}
				else
				{
					lblError.Text = "Your USB drive doesn't meet our specs. Incorrect Size.";
				}
				lblError.Visible = true;
				lblfailmsg.Visible = true;
				lblpassmsg.Visible = false;
				Check_mark_image.Visible = false;
			}

			// No USB Device present
			else
			{
				lblnodevice.Visible = true;
			}
		}

		// Check window updates
		private void WorkerCheckWindowsUpdate(object sender, DoWorkEventArgs e)
		{
			// Looks up the update query under the exact, case-sensitive name "Windows Update
			// Query"; the R score lookup ignores case. If the lookup fails, the last stored query
			// is used, which is "" before any success. The service result is expected to be "Yes",
			// "No" or an error answer.
			try
			{
				BackgroundWorker worker = sender as BackgroundWorker;
				try
				{
					ApplicationDetailsRequest input = new ApplicationDetailsRequest
					{
						ApplicationName = Constants.RL_URT_APPNAME,
						Hash = Constants.URT_APIHASH,
					};
					foreach (var item in SharedServiceWebApi.ApiCall.SharedServiceCall.GetApplicationDetails(input).Properties)
					{
						if (item.name == "Windows Update Query")
						{
							_WindowsQuery = item.description;
						}
					}
				}
				catch (Exception)
				{
				}
				e.Result = AssessmentWebService.GetWindowsUpdateCount(worker, e, _WindowsQuery);
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerCheckWindowsUpdate exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
				// The answer GetWindowsUpdateCount gives on a failure.
				e.Result = "Error";
			}
		}

		// Download windows updates
		private void WorkerDownloadWindowsUpdate(object sender, DoWorkEventArgs e)
		{
			// Uses the query stored by the last update check, so a download follows a check in the
			// same session.
			try
			{
				BackgroundWorker worker = sender as BackgroundWorker;
				e.Result = AssessmentWebService.DownloadWindowsUpdate(worker, e,
					_WindowsQuery);
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerCheckWindowsUpdate exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
				// The answer DownloadWindowsUpdate gives on a failure.
				e.Result = "Error occured while installing the updates";
			}
		}

		/// <summary>
		/// A non-empty result is shown as an install failure listing the updates to install by
		/// hand; an empty result shows nothing. The button goes back to "Check" so the next click
		/// checks again. Next stays disabled from the click until that check completes.
		/// </summary>
		private void WorkerOnDownloadWindowsUpdate(object sender, RunWorkerCompletedEventArgs e)
		{
			picWindowsUpdate.Visible = false;
			lblWinUpdateMoreInfo.Visible = false;
			lblWinUpdateResultStatus.Visible = false;
			ShowWaitProgress(false, string.Empty);

			if (_backgroundWorker != null)
				_backgroundWorker.Dispose();

			
			if (e.Result.ToString() != "")
			{

				lblWinUpdateMoreInfo.Visible = false;
				lblWinUpdateResultStatus.Visible = false;
				lblWindowsInstallError.Visible = true;
				lblWindowsInstallError.Text = "Failed to install updates.\nPlease install the below updates manually from the windows update center.\n "+e.Result.ToString();
				lblWindowsInstallError.ForeColor = Color.Red;
				label29.Visible = false;
			}
			btnUpdateCheck.Enabled = true;
			btnUpdateCheck.Text = "Check";
		}

		// Check network connection
		private void WorkerCheckNetworkConnection(object sender, DoWorkEventArgs e)
		{
			// Any exception yields an empty result, which the completion handler records as a
			// failed network check.
			try
			{
				BackgroundWorker worker = sender as BackgroundWorker;
				e.Result = AssessmentWebService.CheckNetworkConnection(worker, e);
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerCheckNetworkConnection exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
				// An empty result fails the check.
				e.Result = string.Empty;
			}
		}

		private void WorkerOnCheckNetworkConnection(object sender, RunWorkerCompletedEventArgs e)
		{
			ShowWaitProgress(false, string.Empty);

			if (_backgroundWorker != null)
				_backgroundWorker.Dispose();

			// The result is expected to hold at least two comma-separated flags. The check passes
			// only when both are "No": "No,No" passes, while "No,Yes", "Yes,No" or an empty result
			// fails. "No" alone throws on the index.
			var networkFlags = e.Result.ToString().Split(',');
			NetworkConnectionTest = (networkFlags[0] == "No" && networkFlags[1] =="No")? "Pass" : "Fail";

			if (NetworkConnectionTest == "Pass")
			{
				lblNetworkConnectionTestFail.Visible = false;
				lblFailedNetworkNote.Visible = false;
				lblNetworkConnectionTestPass.Text = "You have successfully passed the network connection check.";
				lblNetworkConnectionTestPass.Visible = true;
			}
			else
			{
				// Marks the run failed at this point, though OnFinish later sets the final status
				// from NetworkConnectionTest and the other saved results.
				_status = "Fail";
				lblNetworkConnectionTestPass.Visible = false;
				lblNetworkConnectionTestFail.Text = "You have failed the network connection check.";
				lblNetworkConnectionTestFail.Visible = true;
				lblFailedNetworkNote.Visible = true;
			}
			// Next is enabled on both pass and fail; a failure is carried forward in
			// NetworkConnectionTest rather than blocking the user.
			AudioURTWizard.NextEnabled = true;
			btnNetworkConnection.Enabled = true;
		}

		// on Check Windows updates
		private void WorkerOnCheckWindowsUpdate(object sender,
			   RunWorkerCompletedEventArgs e)
		{
			// Stores the raw result in _isUpdated. "yes" shows the pass picture and text. "no"
			// shows the failure and relabels the button "Update Windows", so the next click
			// downloads. Anything else is treated as a checking error. All three are compared
			// ignoring case, and Next is enabled in every branch.
			lblWindowsInstallError.Visible = false;
			ShowWaitProgress(false, string.Empty);

			if (_backgroundWorker != null)
				_backgroundWorker.Dispose();

			_isUpdated = e.Result.ToString();

			// Windows update success
			if (e.Result.ToString().ToLower() == "Yes".ToLower())
			{
				picWindowsUpdate.Image = global::AudioURT.Properties.Resources.W_Check_Pass;
				lblWinUpdateResultStatus.Text = "Your Windows update are up-to-date.";
				lblWinUpdateMoreInfo.Text = "You have successfully passed your computer readiness check.";
				lblWinUpdateResultStatus.ForeColor = Color.FromArgb(0, 192, 0);
				lblWinUpdateMoreInfo.ForeColor = Color.FromArgb(0, 192, 0);
				label29.Visible = true;
				picWindowsUpdate.Visible = true;
				AudioURTWizard.NextEnabled = true;
			}

			// Need windows updates
			else if (e.Result.ToString().ToLower() == "No".ToLower())
			{
				btnUpdateCheck.Text = "Update Windows";
				picWindowsUpdate.Image = global::AudioURT.Properties.Resources.USB_Fail;
				picWindowsUpdate.SizeMode = PictureBoxSizeMode.StretchImage;
				lblWinUpdateResultStatus.Text = "Your Windows update are not up-to-date.";
				lblWinUpdateMoreInfo.Text = "Please follow instructions above and then click \"check\" again.";
				lblWinUpdateResultStatus.ForeColor = Color.Red;
				lblWinUpdateMoreInfo.ForeColor = Color.Red;
				picWindowsUpdate.Visible = true;
				label29.Visible = false;
				AudioURTWizard.NextEnabled = true;
			}

			// Error while checking windows updates
			else
			{
				label29.Visible = false;
				picWindowsUpdate.Image = global::AudioURT.Properties.Resources.USB_Fail;
				picWindowsUpdate.SizeMode = PictureBoxSizeMode.StretchImage;
				lblWinUpdateResultStatus.Text = "An error occurred while checking for a windows update";
				lblWinUpdateMoreInfo.Text = "Please contact machine administrator.";
				lblWinUpdateResultStatus.ForeColor = Color.Red;
				lblWinUpdateMoreInfo.ForeColor = Color.Red;
				AudioURTWizard.NextEnabled = true;
				picWindowsUpdate.Visible = true;
			}
			lblWinUpdateMoreInfo.Visible = true;
			lblWinUpdateResultStatus.Visible = true;
			AudioURTWizard.NextEnabled = true;
			btnUpdateCheck.Enabled = true;
		}

		// Get USB Details
		private void WorkerGetUSBDetailList(object sender, DoWorkEventArgs e)
		{
			// Reads the operating system caption, gets all USB configurations, keeps those with
			// IsActive 1, and on a "Windows 8.1" caption keeps only those also having IsWin8Active
			// 1. If the caption is missing or any call fails, the error is logged and e.Result
			// stays null. The completion handler then fails on it and shows its USB error message.
			try
			{
				string getOSDetails = null;
				BackgroundWorker worker = sender as BackgroundWorker;

				try
				{
					ManagementObjectSearcher OSDetail = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
					getOSDetails = OSDetail.Get().OfType<ManagementObject>().Select(x => x.GetPropertyValue("Caption")).
						FirstOrDefault().ToString().Trim();
				}
				catch (Exception exception)
				{
					throw exception;
				}

				e.Result = AssessmentWebService.GetAllUSBDetailList(worker, e);
				List<GetUSBConfigRequest> result = (List<GetUSBConfigRequest>)e.Result;
				List<GetUSBConfigRequest> activeConfigs = result.Where(x => x.IsActive == 1).ToList();
				e.Result = activeConfigs;
				if (getOSDetails.Contains("Windows 8.1"))
				{
					e.Result = activeConfigs.Where(x => x.IsWin8Active == 1).ToList();
				}
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerGetRequirementUrl exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
		}

		/// <summary>
		/// Runs on the UI thread after the configuration list arrives. It sizes the USB disk, picks
		/// the last USBSTOR or SCSI device id, parses manufacturer and model from it, and compares
		/// them with the allowed list. A match shows the pass message. Any mismatch, missing device
		/// or error goes to GetRequirementUrl to show the failure.
		/// </summary>
		private void WorkerOnGetUSBDetailList(object sender,
				   RunWorkerCompletedEventArgs e)
		{
			// Called outside the try, so a WMI failure here is not turned into the USB error
			// message below.
			var info = GetUsbDevices();
			try
			{
				string deviceInfo = null;
				var usbDetail = new GetUSBConfigRequest();
				// Reset on every test so a failure reason from an earlier run can't leak into this
				// one.
				check_manufacturer = 0;
				check_model = 0;
				check_size = 0;

				var result = (List<GetUSBConfigRequest>)e.Result;

				//It's possible to get multiple USBs attached to the system, so we are going to loop through them
				ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
				foreach (ManagementObject obj in searcher.Get())
				{
					// Only a disk that is one of the USB devices found above counts, so an
					// internal SCSI disk is never the one compared.
					if (Convert.ToInt64(obj["Size"]) > 0 && info.Any(x => Convert.ToString(x["DeviceID"]) == Convert.ToString(obj["PNPDeviceID"])))
					{
						if (obj["InterfaceType"].ToString().StartsWith("USB") || obj["InterfaceType"].ToString().StartsWith("SCSI"))
						{
							// Integer division by 1,048,576,000 (1000 × 1,048,576) truncates the
							// result. A disk reporting 16,008,609,792 bytes gives 15. The loop
							// keeps overwriting this value, so the last such disk with a
							// non-zero size is the one compared.
							usbDetail.Size_GB = (Convert.ToInt64(obj["Size"]) / 1048576000);
						}
					}
				}
				// Cleared before each scan; only a parsed USBSTOR or SCSI device sets it again.
				_usbPresent = false;
				foreach (var device in info)
				{
					foreach (var prop in device.Properties)
					{
						if (prop.Name.ToString() == "DeviceID")
						{
							// The first seven and four characters are compared; a DeviceID shorter
							// than seven characters throws here and leads to the catch below.
							if (prop.Value.ToString().Substring(0, 7) == "USBSTOR" || prop.Value.ToString().Substring(0, 4) == "SCSI")
							{
								deviceInfo = prop.Value.ToString();

							}
						}
					}
				}

				ShowWaitProgress(false, string.Empty);

				if (_backgroundWorker != null)
					_backgroundWorker.Dispose();

				// USB Present on the device
				if (deviceInfo != null)
				{
					// _usbPresent marks that a drive was found. A later failure screen then reports
					// a spec mismatch rather than a missing device.
					if (deviceInfo.Substring(0, 7) == "USBSTOR" || deviceInfo.Substring(0, 4) == "SCSI")
					{
						// Flag to identify namely pass or fail
						_usbPresent = true;
						// A USBSTOR id has the form USBSTOR\DISK&VEN_x&PROD_y&REV_z. For example,
						// "USBSTOR\DISK&VEN_ABC&PROD_FLASH&REV_1.0" splits so that "VEN_ABC" gives
						// "ABC" after four characters and "PROD_FLASH" gives "FLASH" after five.
						// The model is cut at the first NUL character.
						var data = deviceInfo.Split('&');
						usbDetail.Manufacturer = data[1].Substring(4);
						usbDetail.Model = data[2].Substring(5);
						var trimmodel = usbDetail.Model.Split('\0');
						usbDetail.Model = trimmodel[0];

						usbDetailReq.Manufacturer = usbDetail.Manufacturer;
						usbDetailReq.Model = usbDetail.Model;
						usbDetailReq.Size_GB = usbDetail.Size_GB;

						bool usbAllowed = false;
						
						// Manufacturer must match ignoring case, an allowed model must contain the
						// drive's model, and the drive must be more than ten under the allowed
						// size. For example, an allowed 16 with a drive of 15 passes because 6 <
						// 15. An allowed 32 with a drive of 15 fails because 22 < 15 is false,
						// setting check_size.
						if (result.Where(x => x.Manufacturer.ToLower() == usbDetail.Manufacturer.ToLower()).Count() > 0)
						{
							var sameManufacturer = result.Where(x => x.Manufacturer.ToLower() == usbDetail.Manufacturer.ToLower()).ToList();
							if (sameManufacturer.Where(x => x.Model.ToLower().Contains(usbDetail.Model.ToLower())).Count() > 0)
							{
								if ((sameManufacturer.Where(x => x.Model.ToLower().Contains(usbDetail.Model.ToLower())).ToList()).Where(x => x.Size_GB - 10 < usbDetail.Size_GB).Count() > 0)
									usbAllowed = true;
								else check_size = 1;
							}
							else check_model = 1;
						}
						else check_manufacturer = 1;

						if (usbAllowed)
						{
							USBResult = "True";
							AudioURTWizard.NextEnabled = true;
							lblpassmsg.Visible = true;
							Check_mark_image.Visible = true;
							lblfailmsg.Visible = false;
							lblusbnext.Visible = true;
							pictureBox2.Visible = false;
						}
						else
						{
							CallAssessmentWebService(AssessmentWebService.AssessmentType.GetRequirementUrl);
						}
					}
				}
				// No USB The device
				else
				{
					foreach (var device in info)
					{
						foreach (var prop in device.Properties)
						{
							if (prop.Name.ToString() == "DeviceID")
							{
								if (prop.Value.ToString().Substring(0, 7) == "USBSTOR" || prop.Value.ToString().Substring(0, 4) == "SCSI")
								{
									deviceInfo = prop.Value.ToString();
								}
							}
						}
					}
					//Flag
					_usbPresent = false;
					// No USB storage device was found, so the failure path shows the "no device"
					// message.
					CallAssessmentWebService(AssessmentWebService.AssessmentType.GetRequirementUrl);
				}
			}
			catch (Exception e1)
			{
				// Nothing detected condition
				MessageBox.Show("Error detecting USB drive. Please verify that you have sufficient permission to access USB drive.");
				// Any error while reading the drive is shown to the user, then treated as no
				// device present.
				_usbPresent = false;
				CallAssessmentWebService(AssessmentWebService.AssessmentType.GetRequirementUrl);
			}

		}

		// Get the applicant session value
		private void WorkerStartSession(object sender, DoWorkEventArgs e)
		{
			// No try here; a failure surfaces as e.Error, and reading e.Result in
			// WorkerOnSessionStarted then throws into its catch.
			e.Result = AssessmentWebService.StartSession();
		}

		// Check if UUID matches or not.
		private void WorkerCheckUUIDApplicant(object sender, DoWorkEventArgs e)
		{
			// Returns the list of UUIDs the service holds for this applicant.
			e.Result = AssessmentWebService.CheckUUIDApplicant();
		}

		// Check if UUID matches or not.
		private void WorkerCheckUUIDAgent(object sender, DoWorkEventArgs e)
		{
			// Returns the list of UUIDs the service holds for this agent.
			e.Result = AssessmentWebService.CheckUUIDAgent();
		}

		// on Check if UUID is matching
		private void WorkerOnCheckUUIDApplicant(object sender,
			   RunWorkerCompletedEventArgs e)
		{
			// A list with no entry matching this machine's UUID shows the ISA error and blocks
			// Next. Otherwise the applicant session is started.
			ShowWaitProgress(false, string.Empty);

			if (_backgroundWorker != null)
				_backgroundWorker.Dispose();

			var list = (List<string>)e.Result;
			// UUID not found
			if (checkUUID(list) == 0)
			{

				lblLoginScreenISAError.Visible = true;
				lblLoginScreenISAError.Text = "It appears that this test is being run on a different computer that the Initial System Assessment was taken. Both tests need to run on the same computer that is intended to be used for work. Please run the Initial System Assessment test on this computer by following the below link . Once completed you can proceed to re-try this test.";
				lblStartSessionError.Visible = false;
				AudioURTWizard.NextEnabled = false;
				linkLabelForISA.Visible = true;
				linkLabelLoginISA.Visible = true;
			}
			// UUID found and start session test
			else
			{
				CallAssessmentWebService(AssessmentWebService.AssessmentType.StartSession);
			}
		}

		// on Check if UUID is matching
		private void WorkerOnCheckUUIDAgent(object sender,
			   RunWorkerCompletedEventArgs e)
		{
			// The agent counterpart of WorkerOnCheckUUIDApplicant; a match starts the agent
			// session.
			ShowWaitProgress(false, string.Empty);

			if (_backgroundWorker != null)
				_backgroundWorker.Dispose();

			var list = (List<string>)e.Result;
			// UUID not found
			if (checkUUID(list) == 0)
			{

				lblLoginScreenISAError.Visible = true;
				lblLoginScreenISAError.Text = "It appears that this test is being run on a different computer that the Initial System Assessment was taken. Both tests need to run on the same computer that is intended to be used for work. Please run the Initial System Assessment test on this computer by following the below link . Once completed you can proceed to re-try this test.";
				lblStartSessionError.Visible = false;
				AudioURTWizard.NextEnabled = false;
				linkLabelForISA.Visible = true;
				linkLabelLoginISA.Visible = true;
			}
			// UUID found and start session test
			else
			{
				CallAssessmentWebService(AssessmentWebService.AssessmentType.StartSessionAgent);
			}
		}

		/// <summary>
		/// When session is started in users.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WorkerOnSessionStarted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A non-empty session result is followed by a synchronous UUID check on the UI thread.
			// No match clears the session and shows the ISA error and link on whichever page is
			// showing. A match moves on: Next is enabled at the welcome page for command-line
			// runs, or Next() is called from the login page. Remote logging starts in both cases.
			// An empty result shows a data error instead.
			try
			{
				if (e != null)
				{
					// success
					if (!string.IsNullOrEmpty(e.Result.ToString()))
					{
						// check uuid.
						var list = AssessmentWebService.CheckUUIDApplicant();
						var result = checkUUID(list);

						ShowWaitProgress(false, string.Empty);

						if (_backgroundWorker != null)
							_backgroundWorker.Dispose();

						// UUID not found
						if (result == 0)
						{
							// Clearing the session makes the login page run a new session call on
							// its next Next, instead of being skipped.
							AssessmentWebService.SessionId = null;
							AudioURTWizard.NextEnabled = false;
							if (AudioURTWizard.Page == WizardPageWelcome)
							{
								lblISAError.Text = "Error:";
								lblISAError.Visible = true;
								lblISAnotFound.Visible = true;
								lblISAnotFound.Text = "It appears that this test is being run on a different computer that the Initial System Assessment was taken. Both tests need to run on the same computer that is intended to be used for work. Please run the Initial System Assessment test on this computer by following the below link . Once completed you can proceed to re-try this test.";
								linkLabelForISA.Visible = true;
								var link = new System.Windows.Forms.LinkLabel.Link { LinkData = "https://helpdesk.example/applicants/initial-system-assessment/" };
								linkLabelForISA.Links.Clear();
								linkLabelForISA.Links.Add(link);
								linkLabelForISA.LinkClicked -= linkLabelForISAClick;
								linkLabelForISA.LinkClicked += linkLabelForISAClick;
							}
							else
							{
								lblLoginScreenISAError.Visible = true;
								lblLoginScreenISAError.Text = "It appears that this test is being run on a different computer that the Initial System Assessment was taken. Both tests need to run on the same computer that is intended to be used for work. Please run the Initial System Assessment test on this computer by following the below link . Once completed you can proceed to re-try this test.";
								lblStartSessionError.Visible = false;
								var link = new System.Windows.Forms.LinkLabel.Link { LinkData = "https://helpdesk.example/applicants/initial-system-assessment/" };
								linkLabelLoginISA.Links.Clear();
								linkLabelLoginISA.Links.Add(link);
								linkLabelLoginISA.LinkClicked -= linkLabelForISAClick;
								linkLabelLoginISA.LinkClicked += linkLabelForISAClick;
								linkLabelLoginISA.Visible = true;

							}
						}
						// UUID found
						else
						{
							// command is success
							if (_cmdLineSuccess)
							{
								// visit login page
								AudioURTWizard.NextEnabled = true;
							}
							else
							{
								// traditional check
								// visit login page
								AudioURTWizard.Next();
							}
						}
						// log assessment information
						LogWriter.Instance.RlHirePointId = AssessmentWebService.HirepointId;

						// start remote log
						LogWriter.Instance.RemoteLogInitialize();
					}
					else // no session return value
					{
						// Empty session result: the error goes to the login page when it is
						// showing, otherwise to the welcome page's message label.
						ShowWaitProgress(false, string.Empty);

						if (_backgroundWorker != null)
							_backgroundWorker.Dispose();

						if (AudioURTWizard.Page == WizardPageInfoInput)
						{
							lblLoginScreenISAError.Visible = false;
							lblStartSessionError.Text = "There was a problem with your information, please verify the data entered and try again.\n If the error persist please contact ASD (555 010 0100) so we can gather the necessary logs needed to troubleshoot and resolve the issue.";
							lblStartSessionError.Visible = true;
							linkLabelForISA.Visible = false;
							linkLabelLoginISA.Visible = false;
						}
						else
						{
							lblISAError.Visible = false;
							linkLabelForISA.Visible = false;
							lblISAnotFound.Visible = false;
							lblMessageError.Text = @"Error starting session. Please verify the data entered and try again.";
							lblMessageError.Visible = true;
						}
						AudioURTWizard.NextEnabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerOnSessionStarted exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}
		}

		/// <summary>
		/// A failure here is logged and turned into an empty result, which the completion handler
		/// reports as a session error.
		/// </summary>
		private void WorkerStartSessionAgent(object sender, DoWorkEventArgs e)
		{
			try
			{
				e.Result = AssessmentWebService.StartSessionAgent();
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerStartSessionAgent exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
				// No session, as StartSessionAgent gives on a failure.
				e.Result = string.Empty;
			}
		}

		/// <summary>
		/// When session is started in users.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WorkerOnSessionAgentStarted(object sender,
			RunWorkerCompletedEventArgs e)
		{
			// Like WorkerOnSessionStarted but for agents. On a UUID mismatch, the ISA error is
			// written to both the login and welcome labels at once. On an empty result, only the
			// welcome page message is used.
			try
			{
				if (e != null)
				{
					// success
					if (!string.IsNullOrEmpty(e.Result.ToString()))
					{
						// check uuid.
						var list = AssessmentWebService.CheckUUIDAgent();
						var result = checkUUID(list);

						ShowWaitProgress(false, string.Empty);

						if (_backgroundWorker != null)
							_backgroundWorker.Dispose();
						// UUID not found
						if (result == 0)
						{
							#region Navigate to an incompatible error screen
							lblLoginScreenISAError.Visible = true;
							lblLoginScreenISAError.Text = "It appears that this test is being run on a different computer that the Initial System Assessment was taken. Both tests need to run on the same computer that is intended to be used for work. Please run the Initial System Assessment test on this computer by following these steps https://helpdesk.example/applicants/initial-system-assessment/ . Once completed you can proceed to re-try this test.";
							lblStartSessionError.Visible = false;
							lblISAnotFound.Visible = true;
							lblISAError.Text = "Error:";
							lblISAError.Visible = true;
							lblISAnotFound.Text = "It appears that this test is being run on a different computer that the Initial System Assessment was taken. Both tests need to run on the same computer that is intended to be used for work. Please run the Initial System Assessment test on this computer by following these steps https://helpdesk.example/applicants/initial-system-assessment/ . Once completed you can proceed to re-try this test.";
							AudioURTWizard.NextEnabled = false;
							// Clearing the session sends the next login attempt back through
							// StartSessionAgent.
							AssessmentWebService.SessionId = null;
							linkLabelForISA.Visible = true;
							linkLabelLoginISA.Visible = true;
							#endregion
						}
						// UUID found
						else
						{
							// command is success
							if (_cmdLineSuccess)
							{
								// visit login page
								AudioURTWizard.NextEnabled = true;
							}
							else
							{
								// traditional check
								// visit login page
								AudioURTWizard.Next();
							}
						}
						// log assessment information
						LogWriter.Instance.RlDomain = AssessmentWebService.Domain;
						// The domain and user name are set on the log writer before
						// RemoteLogInitialize starts remote logging.
						LogWriter.Instance.RlUsername = AssessmentWebService.Username;

						// start remote log
						LogWriter.Instance.RemoteLogInitialize();

					}
					else // no session return value
					{
						ShowWaitProgress(false, string.Empty);

						if (_backgroundWorker != null)
							_backgroundWorker.Dispose();
						// This message is on the welcome page, so an agent failing on the login
						// page gets no message on that page.
						lblMessageError.Text = @"Error starting session. Please verify the data entered and try again.";
						lblMessageError.Visible = true;
						AudioURTWizard.NextEnabled = false;
					}
				}
			}
			catch (Exception ex)
			{
				_logWriter.WriteToLog("WorkerOnSessionAgentStarted exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
			}

		}

		/// <summary>
		/// Builds the report from the saved results and sends it. USBResult "" gives IsPresent "",
		/// "False" gives "Fail", and anything else gives "Pass". Download and upload speeds are
		/// sent as 0. Hiring is then told whether the R score met the minimum. A failure to send
		/// the report is rethrown into the completion handler.
		/// </summary>
		private void WorkerProcessAssessmentInformation(object sender,
			DoWorkEventArgs e)
		{
			try
			{
				var result = new ProcessERTAssessmentRequest();
				var usbDetailProcess = new GetUSBConfigRequest
				{
					Manufacturer = usbDetailReq.Manufacturer,
					Model = usbDetailReq.Model,
					Size_GB = usbDetailReq.Size_GB,
					IsPresent = USBResult == "" ? "" : (USBResult == "False" ? "Fail" : "Pass")
				};

				result.Status = _status;
				result.AgreeToFixSystem = _agreeToFix == "Y";
				result.Rscore = _rscore;
				result.DownloadSpeed = 0;
				result.UploadSpeed=0;
				// If the camera scan never ran, _hasVideoInputDevices is still false, so cameras
				// are reported as "Fail" with a count of 0.
				result.URTCamera = !_hasVideoInputDevices ? "Fail" : "Pass";
				result.UrtCameraCount = _videoDevicesCount;
				result.Usbdetail = usbDetailProcess;
				result.IsWindowsUpdated = _isUpdated;
                result.NetworkConnection = NetworkConnectionTest;
                
                e.Result = AssessmentWebService.ProcessAssessmentInformation(result);
				
				// With a minimum of 70, a score of 65.3 sends false to hiring and 70 sends true.
				bool isValidRscore = IsValidRscore(_rscore);
				try
				{
					// Send information to Hiring
					InformStableNetwork(isValidRscore);
				}
				catch (Exception ex)
				{
					// The report is already made, so a failed hiring notice is only logged.
					_logWriter.WriteToLog("InformStableNetwork exception: " + ex.Message, LogWriter.LogLevelEnum.Error);
				}
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// If the service accepted the report, a Pass run writes the registry mark and a remote
		/// track entry, and then the form closes. A rejected report shows a message and leaves the
		/// form open. If the worker threw, reading e.Result throws and the exception is rethrown.
		/// </summary>
		private void WorkerOnAssessmentInformationProcessed(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				ShowWaitProgress(false, string.Empty);

				if (_backgroundWorker != null)
					_backgroundWorker.Dispose();
				if (e != null)
				{
					if (((AssessmentResult)e.Result).Succeed)
					{
						if (_status == "Pass")
						{
							WriteRegistrySucceed();
							_logWriter.WriteRemoteTrack("URT Succeeded", Constants.RL_URT_TRACKID);
						}
						Close();
					}
					else
					{
						string errorMessage = string.Format("There was an error processing or reporting URT result ({0}).", ((AssessmentResult)e.Result).ToString());
						MessageBox.Show(errorMessage + "\n Please try again later.");
						_logWriter.WriteToLog(errorMessage, LogWriter.LogLevelEnum.Error);
					}
				}
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		#endregion

		#region Main form Helper Methods
		/// <summary>
		/// Check if uuid is valid.
		/// </summary>
		/// <param name="list"></param>
		/// <returns></returns>
		public int checkUUID(List<string> list)
		{
			// The machine UUID is read afresh on every call rather than taken from
			// AssessmentWebService.Uuid.
			var found = 0;

			// get uuid from local machine
			var uuid = _uuidManager.GetUUID();

			if (list != null)
			{
				foreach (var stringUUID in list)
				{
					// The comparison ignores case. A null list, no machine id or no match returns
					// 0; any match returns 1.
					if (string.Equals(stringUUID, uuid, StringComparison.OrdinalIgnoreCase))
					{
						found = 1;
					}
				}
			}

			return found;
		}

		///<summary>
		/// Starts session for command line parameters
		/// </summary>
		private bool StartSessionCmdLine()
		{
			// Returns true only when a session call was started. With a session already set or
			// incomplete command-line arguments it returns false, and WorkerOnVersionChecked then
			// enables Next instead.
			var result = false;
			try
			{
				// check session id
				if (string.IsNullOrEmpty(AssessmentWebService.SessionId))
				{
					if (_isEmployee && _cmdLineSuccess) // start agent session from command line
					{
						CallAssessmentWebService(AssessmentWebService.AssessmentType.StartSessionAgent);
						result = true;
					}
					else if (_isApplicant && _cmdLineSuccess) // start applicant session from command line
					{
						CallAssessmentWebService(AssessmentWebService.AssessmentType.StartSession);
						result = true;
					}
				}
				return result;

			}
			catch (Exception ex)
			{
				throw;
			}
		}

		private void OnSpeedTestStart(object sender,
			DoWorkEventArgs args)
		{
			try
			{
				// Runs on the worker thread. A missing key in _props throws, and the exception
				// reaches OnSpeedTestCompleted through the worker.
				string downloadUrl = _props["SpeedTestDownloadURL"];
				string uploadUrl = _props["SpeedTestUploadURL"];
				//gets the upload username and password from appdetail
				string userName = _props["BandwitdhUploadUserName"];
				string password = _props["BandwidthUploadPassword"];

				SpeedTest speedTest = new SpeedTest();
				SpeedTestResult speedTestResult = new SpeedTestResult();

				//for download
				speedTestResult.Download = speedTest.GetDownloadSpeed(downloadUrl);
				//for upload
				speedTestResult.Upload = speedTest.GetUploadSpeed(uploadUrl);

				args.Result = speedTestResult;
			}
			catch (Exception ex)
			{
				throw;

			}
		}

		/// <summary>
		/// A result above a gauge's maximum raises the maximum to the next multiple of 25. For
		/// example, 137.4 gives 137.4 + (25 − 12.4) = 150, and exactly 150 gives 175. The dial text
		/// uses two decimals with any comma turned into a dot, so a comma-decimal culture still
		/// shows 12.50Mbps.
		/// </summary>
		private void OnSpeedTestCompleted(object sender,
			RunWorkerCompletedEventArgs e)
		{
			try
			{
				ShowWaitProgress(false, string.Empty);

				if (_backgroundWorker != null)
					_backgroundWorker.Dispose();
				var result = (SpeedTestResult)e.Result;
				if (result.Download > downloadSpeedGauge.MaxValue)
				{
					downloadSpeedGauge.MaxValue = Convert.ToSingle(result.Download + (25 - (result.Download % 25)));
				}
				downloadSpeedGauge.Value = Convert.ToSingle(result.Download);
				downloadSpeedGauge.DialText = string.Format("{0:F2}Mbps", downloadSpeedGauge.Value).Replace(",", ".");

				if (result.Upload > uploadSpeedGauge.MaxValue)
				{
					uploadSpeedGauge.MaxValue = Convert.ToSingle(result.Upload + (25 - (result.Upload % 25)));
				}
				uploadSpeedGauge.Value = Convert.ToSingle(result.Upload);
				uploadSpeedGauge.DialText = string.Format("{0:F2}Mbps", uploadSpeedGauge.Value).Replace(",", ".");

				AudioURTWizard.NextEnabled = true;
			}
			catch (Exception ex)
			{
				throw;

			}
		}

		private void OnScanVideoInputDevicesStart(object sender,
	DoWorkEventArgs args)
		{
			try
			{
				// Lists the DirectShow video input devices, which is how cameras are counted.
				DsDevice[] videoInputDevices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);

				args.Result = videoInputDevices;
			}
			catch (Exception ex)
			{
				throw;

			}
		}
		/// <summary>
		/// Stores whether any camera exists and how many. The list is unbound before rebinding, and
		/// device names are shown through DisplayMember. The count label is only updated when
		/// cameras exist. Next is enabled with or without cameras, since the result travels in the
		/// report.
		/// </summary>
		private void OnScanVideoInputDevicesCompleted(object sender,
			RunWorkerCompletedEventArgs e)
		{
			try
			{
				ShowWaitProgress(false, string.Empty);

				if (_backgroundWorker != null)
					_backgroundWorker.Dispose();
				var result = (DsDevice[])e.Result;
				_hasVideoInputDevices = result.Any();
				_videoDevicesCount = result.Count();

				lstVideoDevices.DataSource = null;
				lstVideoDevices.Enabled = _hasVideoInputDevices;
				if (_hasVideoInputDevices)
				{
					lstVideoDevices.DataSource = result;
					lstVideoDevices.DisplayMember = "Name";
					lblNumberOfCams.Text = result.Count().ToString();
				}
				AudioURTWizard.NextEnabled = true;
			}
			catch (Exception ex)
			{
				throw;

			}
		}

		// Calculate rcore
		private void CalculateRScore(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Pings the configured IP the configured number of times with the default codec to
				// get the score.
				double rscore = Net.GetRScore(_rScorePingIP, NetCodec.DEFAULT, _rScorePingRetries);
				e.Result = rscore;
			}
			catch (Exception ex)
			{
				throw;

			}
		}

		private void CalculateRScoreFinish(object sender,
							 RunWorkerCompletedEventArgs e)
		{
			try
			{
				ShowWaitProgress(false, string.Empty);

				if (_backgroundWorker != null)
					_backgroundWorker.Dispose();

				_rscore = (double)e.Result;
				// Scores of 100 or more are stored, shown and reported as 99.99, so the slider
				// gets 99 at most. For example, 101.2 becomes 99.99. A score below 0 becomes 0,
				// the slider's minimum.
				if (_rscore >= 100)
				{
					_rscore = 99.99;
				}
				else if (_rscore < 0)
				{
					_rscore = 0;
				}
				// Truncates for the slider, so 72.6 shows 72. It is set before _rscoreSet becomes
				// true, so trackBarRScore_ValueChanged leaves this value alone.
				trackBarRScore.Value = (int)_rscore;
				_rscoreSet = true;
				bool isValidRscore = IsValidRscore(_rscore);

				// something went wrong
				if (!isValidRscore)
				{
					AudioURTWizard.NextEnabled = false;
					_status = "Fail";
					ShowAgreeToFixNetwork();
				}
				else
				{
					AudioURTWizard.NextEnabled = true;
					HideAgreeToFixNetwork();
				}
				// The "#.00" format drops a zero integer part, so 99.99 shows "99.99" and 0 shows
				// ".00".
				lblRScore.Text = _rscore.ToString("#.00");
				lblRScore.BackColor = isValidRscore ? Color.Green : Color.Red;
				lblRScore.Visible = true;
				lblRScore.Invalidate();
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Inform to hiring the URT status (pass or not)
		/// </summary>
		/// <param name="success">Value of the URT. True, for passed, False for Not Passed.</param>
		private void InformStableNetwork(bool success)
		{

			// Only runs with a hire point id, which comes from command-line argument h; form
			// logins clear it, so hiring is told nothing.
			string hirepointId = AssessmentWebService.HirepointId;


			if (!string.IsNullOrEmpty(hirepointId))
			{
				_newHireService.InformStableNetwork(hirepointId, success);
			}
		}

		/// <summary>
		/// Validate the URT value.
		/// </summary>
		/// <param name="rscore">R Score from Network</param>
		/// <returns></returns>
		private bool IsValidRscore(double rscore)
		{
			// The minimum is inclusive: with 70, a score of 70 is valid and 69.99 is not.
			if (rscore >= _rScoreMin)
			{
				return true;
			}
			return false;
		}



		#endregion

		/// <summary>
		/// Once a score is set, the slider can't be dragged. Any change is snapped back to the
		/// score rounded by Convert.ToInt16, which rounds halves to even: 72.6 snaps to 73, 72.5 to
		/// 72. Setting Value re-enters this handler, which then finds the values equal and stops.
		/// </summary>
		private void trackBarRScore_ValueChanged(object sender, EventArgs e)
		{
			if (_rscoreSet && trackBarRScore.Value != Convert.ToInt16(_rscore))
			{
				trackBarRScore.Value = (Convert.ToInt16(_rscore));
			}

		}

		/// <summary>
		/// With a device list empty, the error stays shown, the lists stay disabled and Next is
		/// blocked, unless the box is ticked. Otherwise the lists are disabled while skipping and
		/// enabled again when not. Ticking always enables Next and shows the headset warning;
		/// unticking does not disable Next.
		/// </summary>
		private void chkSkipAudioCheck_CheckedChanged(object sender, EventArgs e)
		{
			SkipAudioCheck = chkSkipAudioCheck.Checked;
			// check for required devices
			if (cboBoxPlaybackDevice.Items.Count <= 0 ||
							cboBoxRecDevice.Items.Count <= 0)
			{
				// show error
				lblNoAudioError.Visible = true;
				cboBoxPlaybackDevice.Enabled = false;
				cboBoxRecDevice.Enabled = false;
				AudioURTWizard.NextEnabled = false;
			}
			else
			{
				// still can change the devices
				cboBoxPlaybackDevice.Enabled = !(chkSkipAudioCheck.Checked);
				cboBoxRecDevice.Enabled = !(chkSkipAudioCheck.Checked);
			}
			if (chkSkipAudioCheck.Checked)
			{
				AudioURTWizard.NextEnabled = true;
				MessageBox.Show(Constants.MESSAGE_HEADSET, "Message alert",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			
		}

		// USB Next button click 
		private void USBTestBtn_Click(object sender, EventArgs e)
		{
			// Resetting all labels visisbility
			pictureBox2.Visible = false;
			// The instruction picture and all earlier result labels are hidden before a new test
			// starts.
			lblnodevice.Visible = false;
			lblfailmsg.Visible = false;
			lblUSBErrorLink.Visible = false;
			lblpassmsg.Visible = false;
			Check_mark_image.Visible = false;
			lblError.Visible = false;
			lblusbnext.Visible = false;
			
			// Starts the USB chain: the allowed configurations are fetched,
			// WorkerOnGetUSBDetailList compares the drive, and on any failure GetRequirementUrl
			// shows the failure and its link.
			CallAssessmentWebService(
				AssessmentWebService.AssessmentType.GetUSBDetailList);
		}

		// Update Check button click
		private void btnUpdateCheck_Click(object sender, EventArgs e)
		{
			// Clears any earlier result and blocks both the button and Next while working. Button
			// text "Check" starts a check. Any other text, such as "Update Windows" set after a
			// "No" result, starts a download.
			picWindowsUpdate.Visible = false;
			lblWinUpdateMoreInfo.Visible = false;
			label29.Visible = false;
			lblWinUpdateResultStatus.Visible = false;
			lblWindowsInstallError.Visible = false;
			label29.Visible = false;
			btnUpdateCheck.Enabled = false;
			AudioURTWizard.NextEnabled = false;
			if (btnUpdateCheck.Text == "Check")
			{
				CallAssessmentWebService(AssessmentWebService.AssessmentType.CheckWindowsUpdate);
			}
			else
			{
				CallAssessmentWebService(AssessmentWebService.AssessmentType.DownloadWindowsUpdate); 
			}
		}

		// Network check button click 
		private void btnNetworkConnection_Click(object sender, EventArgs e)
		{
			// Blocks the button and Next and hides old results; WorkerOnCheckNetworkConnection
			// enables both again when the check finishes.
			btnNetworkConnection.Enabled = false;
			AudioURTWizard.NextEnabled = false;
			lblNetworkConnectionTestFail.Visible = false;
			lblNetworkConnectionTestPass.Visible = false;
			lblFailedNetworkNote.Visible = false;

			CallAssessmentWebService(AssessmentWebService.AssessmentType.CheckNetworkConnection);
		}

		private void lblWindowsUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the Windows update help page.
			VisitLink();
		}
		/// <summary>
		/// Marks the link visited so its color changes, then opens the help page in the default
		/// browser.
		/// </summary>
		private void VisitLink()
		{
			// Change the color of the link text by setting LinkVisited
			// to true.
			lblWindowsUpdate.LinkVisited = true;
			//Call the Process.Start method to open the default browser
			//with a URL:
			System.Diagnostics.Process.Start("https://helpdesk.example/production/common-tasks/run-windows-update-on-your-main-operating-system/");
		}
	}
}
