namespace AudioURT
{
	partial class AudioURTForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioURTForm));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.AudioURTWizard = new Gui.Wizard.Wizard();
			this.WizardPageWelcome = new Gui.Wizard.WizardPage();
			this.infoContainerWelcome = new Gui.Wizard.InfoContainer();
			this.linkLabelForISA = new System.Windows.Forms.LinkLabel();
			this.lblISAError = new System.Windows.Forms.Label();
			this.lblISAnotFound = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lnkVersionError = new System.Windows.Forms.LinkLabel();
			this.lblMessageError = new System.Windows.Forms.Label();
			this.lblWelcomeText = new System.Windows.Forms.Label();
			this.lblWelcomeTitle = new System.Windows.Forms.Label();
			this.WizardPageSpeedTest = new Gui.Wizard.WizardPage();
			this.speedTestPanel = new System.Windows.Forms.Panel();
			this.uploadSpeedLabel = new System.Windows.Forms.Label();
			this.downloadSpeedLabel = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.uploadSpeedGauge = new AquaControls.AquaGauge();
			this.downloadSpeedGauge = new AquaControls.AquaGauge();
			this.speedTestPageHeader = new Gui.Wizard.Header();
			this.speedTestTitleLabel = new System.Windows.Forms.Label();
			this.speedTestDescriptionLabel = new System.Windows.Forms.Label();
			this.WizardPageFinish = new Gui.Wizard.WizardPage();
			this.label27 = new System.Windows.Forms.Label();
			this.lblFinalLink = new System.Windows.Forms.LinkLabel();
			this.lblFinishCloseText = new System.Windows.Forms.Label();
			this.FinishLink = new System.Windows.Forms.LinkLabel();
			this.lblFinalFinishFail = new System.Windows.Forms.Label();
			this.USBFailPicturebox = new System.Windows.Forms.PictureBox();
			this.lbl_Final_Fail = new System.Windows.Forms.Label();
			this.lblFinishText = new System.Windows.Forms.Label();
			this.lblFinishTitle = new System.Windows.Forms.Label();
			this.WizardPageScanVideoInputDevices = new Gui.Wizard.WizardPage();
			this.videoInputDevicesPanel = new System.Windows.Forms.Panel();
			this.lblNumberOfCams = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.lstVideoDevices = new System.Windows.Forms.ListBox();
			this.videoInputDevicesDescriptionLabel = new System.Windows.Forms.Label();
			this.headerWebCam = new Gui.Wizard.Header();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.WizardWindowsUpdate = new Gui.Wizard.WizardPage();
			this.label29 = new System.Windows.Forms.Label();
			this.lblWinUpdateMoreInfo = new System.Windows.Forms.Label();
			this.lblWinUpdateResultStatus = new System.Windows.Forms.Label();
			this.picWindowsUpdate = new System.Windows.Forms.PictureBox();
			this.btnUpdateCheck = new System.Windows.Forms.Button();
			this.lblWindowsUpdateMsg2 = new System.Windows.Forms.Label();
			this.lblWindowsUpdate = new System.Windows.Forms.LinkLabel();
			this.lblWindowsUpdateMsg1 = new System.Windows.Forms.Label();
			this.headerWindowsUpdate = new Gui.Wizard.Header();
			this.label28 = new System.Windows.Forms.Label();
			this.WizardNetworkConnectios = new Gui.Wizard.WizardPage();
			this.lblFailedNetworkNote = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblNetworkConnectionTestFail = new System.Windows.Forms.Label();
			this.lblNetworkConnectionTestPass = new System.Windows.Forms.Label();
			this.btnNetworkConnection = new System.Windows.Forms.Button();
			this.label31 = new System.Windows.Forms.Label();
			this.headerNetworkConnectios = new Gui.Wizard.HeaderNetworkConnection();
			this.label30 = new System.Windows.Forms.Label();
			this.WizardUSB = new Gui.Wizard.WizardPage();
			this.Check_mark_image = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.lblError = new System.Windows.Forms.Label();
			this.lblnodevice = new System.Windows.Forms.Label();
			this.lblUSBErrorLink = new System.Windows.Forms.LinkLabel();
			this.lblusbnext = new System.Windows.Forms.Label();
			this.lblfailmsg = new System.Windows.Forms.Label();
			this.lblpassmsg = new System.Windows.Forms.Label();
			this.USBTestBtn = new System.Windows.Forms.Button();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.headerUSBCheck = new Gui.Wizard.Header();
			this.lblUSBHeader = new System.Windows.Forms.Label();
			this.lblUSBSubHeader = new System.Windows.Forms.Label();
			this.WizardNetwork = new Gui.Wizard.WizardPage();
			this.wizardPage1 = new Gui.Wizard.WizardPage();
			this.panel5 = new System.Windows.Forms.Panel();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.lblMinRScore = new System.Windows.Forms.Label();
			this.trackBarRScore = new MB.Controls.ColorSlider();
			this.lblAgreeToFixNetwork = new System.Windows.Forms.Label();
			this.lblAgreeToFixErrorNetwork = new System.Windows.Forms.Label();
			this.checkAgreeToFixNetwork = new System.Windows.Forms.CheckBox();
			this.lblRScore = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.headerRscore = new Gui.Wizard.Header();
			this.label13 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.WizardPageAdjustMic = new Gui.Wizard.WizardPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkMicResult = new System.Windows.Forms.CheckBox();
			this.lblRecDescText = new System.Windows.Forms.Label();
			this.progBarRecording = new System.Windows.Forms.ProgressBar();
			this.chkPlayout = new System.Windows.Forms.CheckBox();
			this.btnTest = new System.Windows.Forms.Button();
			this.trackBarMasterVol2 = new System.Windows.Forms.TrackBar();
			this.trackBarFineVol = new System.Windows.Forms.TrackBar();
			this.lblRecDevice = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.HeaderTestRec = new Gui.Wizard.Header();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.WizardPageAdjustAudio = new Gui.Wizard.WizardPage();
			this.HeaderTestPlayback = new Gui.Wizard.Header();
			this.lblHeaderPlayText = new System.Windows.Forms.Label();
			this.lblHeaderPlayTitle = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblPlayDescText = new System.Windows.Forms.Label();
			this.btnPlay = new System.Windows.Forms.Button();
			this.trackBarMasterVol = new System.Windows.Forms.TrackBar();
			this.trackBarWaveVol = new System.Windows.Forms.TrackBar();
			this.lblPlaybackDevice = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblUpdateError = new System.Windows.Forms.Label();
			this.WizardPageSelectDevice = new Gui.Wizard.WizardPage();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblAgreeToFix = new System.Windows.Forms.Label();
			this.lblAgreeToFixError = new System.Windows.Forms.Label();
			this.chkAgreeToFix = new System.Windows.Forms.CheckBox();
			this.cboBoxPlaybackDevice = new System.Windows.Forms.ComboBox();
			this.cboBoxRecDevice = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.chkSkipAudioCheck = new System.Windows.Forms.CheckBox();
			this.lblNoAudioError = new System.Windows.Forms.Label();
			this.HeaderSelectDevice = new Gui.Wizard.Header();
			this.lblHeaderSelText = new System.Windows.Forms.Label();
			this.lblHeaderSelTitle = new System.Windows.Forms.Label();
			this.WizardPageInfoInput = new Gui.Wizard.WizardPage();
			this.header1 = new Gui.Wizard.Header();
			this.lblHeaderInputText = new System.Windows.Forms.Label();
			this.lblHeaderInputTitle = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.linkLabelLoginISA = new System.Windows.Forms.LinkLabel();
			this.lblLoginScreenISAError = new System.Windows.Forms.Label();
			this.lblStartSessionError = new System.Windows.Forms.Label();
			this.lblUsername = new System.Windows.Forms.Label();
			this.lblInputInfo = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.txtHirePointId = new System.Windows.Forms.TextBox();
			this.txtLastname = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.lblHirePointId = new System.Windows.Forms.Label();
			this.lblLastname = new System.Windows.Forms.Label();
			this.lblFirstname = new System.Windows.Forms.Label();
			this.txtUsername = new System.Windows.Forms.TextBox();
			this.txtFirstname = new System.Windows.Forms.TextBox();
			this.lblDomain = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtDomain = new System.Windows.Forms.TextBox();
			this.USBCheckWizard = new Gui.Wizard.WizardPage();
			this.AudioURTWizard.SuspendLayout();
			this.WizardPageWelcome.SuspendLayout();
			this.infoContainerWelcome.SuspendLayout();
			this.WizardPageSpeedTest.SuspendLayout();
			this.speedTestPanel.SuspendLayout();
			this.speedTestPageHeader.SuspendLayout();
			this.WizardPageFinish.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.USBFailPicturebox)).BeginInit();
			this.WizardPageScanVideoInputDevices.SuspendLayout();
			this.videoInputDevicesPanel.SuspendLayout();
			this.headerWebCam.SuspendLayout();
			this.WizardWindowsUpdate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picWindowsUpdate)).BeginInit();
			this.headerWindowsUpdate.SuspendLayout();
			this.WizardNetworkConnectios.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.headerNetworkConnectios.SuspendLayout();
			this.WizardUSB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Check_mark_image)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.headerUSBCheck.SuspendLayout();
			this.WizardNetwork.SuspendLayout();
			this.wizardPage1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.headerRscore.SuspendLayout();
			this.WizardPageAdjustMic.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarMasterVol2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFineVol)).BeginInit();
			this.HeaderTestRec.SuspendLayout();
			this.WizardPageAdjustAudio.SuspendLayout();
			this.HeaderTestPlayback.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarMasterVol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWaveVol)).BeginInit();
			this.WizardPageSelectDevice.SuspendLayout();
			this.panel3.SuspendLayout();
			this.HeaderSelectDevice.SuspendLayout();
			this.WizardPageInfoInput.SuspendLayout();
			this.header1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			this.lblWindowsInstallError = new System.Windows.Forms.Label();
			// 
			// AudioURTWizard
			// 
			this.AudioURTWizard.BackColor = System.Drawing.Color.White;
			this.AudioURTWizard.Controls.Add(this.WizardNetworkConnectios);
			this.AudioURTWizard.Controls.Add(this.WizardUSB);
			this.AudioURTWizard.Controls.Add(this.WizardNetwork);
			this.AudioURTWizard.Controls.Add(this.WizardPageAdjustMic);
			this.AudioURTWizard.Controls.Add(this.WizardPageAdjustAudio);
			this.AudioURTWizard.Controls.Add(this.WizardPageSelectDevice);
			this.AudioURTWizard.Controls.Add(this.WizardPageInfoInput);
			this.AudioURTWizard.Controls.Add(this.WizardPageWelcome);
			this.AudioURTWizard.Controls.Add(this.WizardPageSpeedTest);
			this.AudioURTWizard.Controls.Add(this.WizardPageFinish);
			this.AudioURTWizard.Controls.Add(this.WizardPageScanVideoInputDevices);
			this.AudioURTWizard.Controls.Add(this.WizardWindowsUpdate);
			resources.ApplyResources(this.AudioURTWizard, "AudioURTWizard");
			this.AudioURTWizard.Name = "AudioURTWizard";
			this.AudioURTWizard.Pages.AddRange(new Gui.Wizard.WizardPage[] {
			this.WizardPageWelcome,
			this.WizardPageInfoInput,
			this.WizardPageSelectDevice,
			this.WizardPageAdjustAudio,
			this.WizardPageAdjustMic,
			this.WizardNetwork,
			this.WizardUSB,
			this.WizardNetworkConnectios,
			this.WizardWindowsUpdate,
			this.WizardPageScanVideoInputDevices,
			this.WizardPageFinish,
			this.WizardPageSpeedTest});
			// 
			// WizardPageWelcome
			// 
			this.WizardPageWelcome.Controls.Add(this.infoContainerWelcome);
			resources.ApplyResources(this.WizardPageWelcome, "WizardPageWelcome");
			this.WizardPageWelcome.IsFinishPage = false;
			this.WizardPageWelcome.Name = "WizardPageWelcome";
			// 
			// infoContainerWelcome
			// 
			resources.ApplyResources(this.infoContainerWelcome, "infoContainerWelcome");
			this.infoContainerWelcome.BackColor = System.Drawing.Color.White;
			this.infoContainerWelcome.Controls.Add(this.linkLabelForISA);
			this.infoContainerWelcome.Controls.Add(this.lblISAError);
			this.infoContainerWelcome.Controls.Add(this.lblISAnotFound);
			this.infoContainerWelcome.Controls.Add(this.label9);
			this.infoContainerWelcome.Controls.Add(this.lnkVersionError);
			this.infoContainerWelcome.Controls.Add(this.lblMessageError);
			this.infoContainerWelcome.Controls.Add(this.lblWelcomeText);
			this.infoContainerWelcome.Controls.Add(this.lblWelcomeTitle);
			this.infoContainerWelcome.Name = "infoContainerWelcome";
			// 
			// linkLabelForISA
			// 
			resources.ApplyResources(this.linkLabelForISA, "linkLabelForISA");
			this.linkLabelForISA.BackColor = System.Drawing.Color.Transparent;
			this.linkLabelForISA.LinkColor = System.Drawing.Color.White;
			this.linkLabelForISA.Name = "linkLabelForISA";
			this.linkLabelForISA.TabStop = true;
			// 
			// lblISAError
			// 
			resources.ApplyResources(this.lblISAError, "lblISAError");
			this.lblISAError.BackColor = System.Drawing.Color.Transparent;
			this.lblISAError.ForeColor = System.Drawing.Color.Red;
			this.lblISAError.Name = "lblISAError";
			// 
			// lblISAnotFound
			// 
			this.lblISAnotFound.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblISAnotFound, "lblISAnotFound");
			this.lblISAnotFound.ForeColor = System.Drawing.Color.White;
			this.lblISAnotFound.Name = "lblISAnotFound";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label9, "label9");
			this.label9.ForeColor = System.Drawing.Color.DimGray;
			this.label9.Name = "label9";
			// 
			// lnkVersionError
			// 
			this.lnkVersionError.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lnkVersionError, "lnkVersionError");
			this.lnkVersionError.LinkColor = System.Drawing.Color.FromArgb(255, 255, 128);
			this.lnkVersionError.Name = "lnkVersionError";
			this.lnkVersionError.TabStop = true;
			// 
			// lblMessageError
			// 
			this.lblMessageError.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblMessageError, "lblMessageError");
			this.lblMessageError.ForeColor = System.Drawing.Color.Red;
			this.lblMessageError.Name = "lblMessageError";
			// 
			// lblWelcomeText
			// 
			this.lblWelcomeText.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblWelcomeText, "lblWelcomeText");
			this.lblWelcomeText.ForeColor = System.Drawing.Color.White;
			this.lblWelcomeText.Name = "lblWelcomeText";
			// 
			// lblWelcomeTitle
			// 
			this.lblWelcomeTitle.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblWelcomeTitle, "lblWelcomeTitle");
			this.lblWelcomeTitle.ForeColor = System.Drawing.Color.DarkOrange;
			this.lblWelcomeTitle.Name = "lblWelcomeTitle";
			// 
			// WizardPageSpeedTest
			// 
			this.WizardPageSpeedTest.Controls.Add(this.speedTestPanel);
			this.WizardPageSpeedTest.Controls.Add(this.speedTestPageHeader);
			resources.ApplyResources(this.WizardPageSpeedTest, "WizardPageSpeedTest");
			this.WizardPageSpeedTest.IsFinishPage = false;
			this.WizardPageSpeedTest.Name = "WizardPageSpeedTest";
			// 
			// speedTestPanel
			// 
			this.speedTestPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.speedTestPanel.Controls.Add(this.uploadSpeedLabel);
			this.speedTestPanel.Controls.Add(this.downloadSpeedLabel);
			this.speedTestPanel.Controls.Add(this.label14);
			this.speedTestPanel.Controls.Add(this.uploadSpeedGauge);
			this.speedTestPanel.Controls.Add(this.downloadSpeedGauge);
			resources.ApplyResources(this.speedTestPanel, "speedTestPanel");
			this.speedTestPanel.Name = "speedTestPanel";
			// 
			// uploadSpeedLabel
			// 
			resources.ApplyResources(this.uploadSpeedLabel, "uploadSpeedLabel");
			this.uploadSpeedLabel.Name = "uploadSpeedLabel";
			// 
			// downloadSpeedLabel
			// 
			resources.ApplyResources(this.downloadSpeedLabel, "downloadSpeedLabel");
			this.downloadSpeedLabel.Name = "downloadSpeedLabel";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// uploadSpeedGauge
			// 
			this.uploadSpeedGauge.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.uploadSpeedGauge, "uploadSpeedGauge");
			this.uploadSpeedGauge.DialColor = System.Drawing.Color.Lavender;
			this.uploadSpeedGauge.DialText = "0.0Mbps";
			this.uploadSpeedGauge.Glossiness = 10F;
			this.uploadSpeedGauge.MaxValue = 100F;
			this.uploadSpeedGauge.MinValue = 0F;
			this.uploadSpeedGauge.Name = "uploadSpeedGauge";
			this.uploadSpeedGauge.NoOfSubDivisions = 5;
			this.uploadSpeedGauge.RecommendedValue = 0F;
			this.uploadSpeedGauge.ThresholdPercent = 0F;
			this.uploadSpeedGauge.Value = 0F;
			// 
			// downloadSpeedGauge
			// 
			this.downloadSpeedGauge.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.downloadSpeedGauge, "downloadSpeedGauge");
			this.downloadSpeedGauge.DialColor = System.Drawing.Color.Lavender;
			this.downloadSpeedGauge.DialText = "0.0Mbps";
			this.downloadSpeedGauge.Glossiness = 10F;
			this.downloadSpeedGauge.MaxValue = 100F;
			this.downloadSpeedGauge.MinValue = 0F;
			this.downloadSpeedGauge.Name = "downloadSpeedGauge";
			this.downloadSpeedGauge.NoOfSubDivisions = 5;
			this.downloadSpeedGauge.RecommendedValue = 0F;
			this.downloadSpeedGauge.ThresholdPercent = 0F;
			this.downloadSpeedGauge.Value = 0F;
			// 
			// speedTestPageHeader
			// 
			this.speedTestPageHeader.BackColor = System.Drawing.Color.Transparent;
			this.speedTestPageHeader.CausesValidation = false;
			this.speedTestPageHeader.Controls.Add(this.speedTestTitleLabel);
			this.speedTestPageHeader.Controls.Add(this.speedTestDescriptionLabel);
			resources.ApplyResources(this.speedTestPageHeader, "speedTestPageHeader");
			this.speedTestPageHeader.Name = "speedTestPageHeader";
			// 
			// speedTestTitleLabel
			// 
			resources.ApplyResources(this.speedTestTitleLabel, "speedTestTitleLabel");
			this.speedTestTitleLabel.ForeColor = System.Drawing.Color.SteelBlue;
			this.speedTestTitleLabel.Name = "speedTestTitleLabel";
			// 
			// speedTestDescriptionLabel
			// 
			resources.ApplyResources(this.speedTestDescriptionLabel, "speedTestDescriptionLabel");
			this.speedTestDescriptionLabel.Name = "speedTestDescriptionLabel";
			// 
			// WizardPageFinish
			// 
			this.WizardPageFinish.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.WizardPageFinish, "WizardPageFinish");
			this.WizardPageFinish.Controls.Add(this.label27);
			this.WizardPageFinish.Controls.Add(this.lblFinalLink);
			this.WizardPageFinish.Controls.Add(this.lblFinishCloseText);
			this.WizardPageFinish.Controls.Add(this.FinishLink);
			this.WizardPageFinish.Controls.Add(this.lblFinalFinishFail);
			this.WizardPageFinish.Controls.Add(this.USBFailPicturebox);
			this.WizardPageFinish.Controls.Add(this.lbl_Final_Fail);
			this.WizardPageFinish.Controls.Add(this.lblFinishText);
			this.WizardPageFinish.Controls.Add(this.lblFinishTitle);
			this.WizardPageFinish.IsFinishPage = true;
			this.WizardPageFinish.Name = "WizardPageFinish";
			// 
			// label27
			// 
			resources.ApplyResources(this.label27, "label27");
			this.label27.Name = "label27";
			// 
			// lblFinalLink
			// 
			resources.ApplyResources(this.lblFinalLink, "lblFinalLink");
			this.lblFinalLink.Name = "lblFinalLink";
			this.lblFinalLink.TabStop = true;
			// 
			// lblFinishCloseText
			// 
			resources.ApplyResources(this.lblFinishCloseText, "lblFinishCloseText");
			this.lblFinishCloseText.Name = "lblFinishCloseText";
			// 
			// FinishLink
			// 
			resources.ApplyResources(this.FinishLink, "FinishLink");
			this.FinishLink.Name = "FinishLink";
			this.FinishLink.Location = new System.Drawing.Point(98, 230);
			this.FinishLink.TabStop = true;
			// 
			// lblFinalFinishFail
			// 
			resources.ApplyResources(this.lblFinalFinishFail, "lblFinalFinishFail");
			this.lblFinalFinishFail.ForeColor = System.Drawing.Color.Red;
			this.lblFinalFinishFail.Size = new System.Drawing.Size(434, 50);
			this.lblFinalFinishFail.Name = "lblFinalFinishFail";
			// 
			// USBFailPicturebox
			// 
			this.USBFailPicturebox.Image = global::AudioURT.Properties.Resources.USB_Fail;
			resources.ApplyResources(this.USBFailPicturebox, "USBFailPicturebox");
			this.USBFailPicturebox.Name = "USBFailPicturebox";
			this.USBFailPicturebox.TabStop = false;
			// 
			// lbl_Final_Fail
			// 
			resources.ApplyResources(this.lbl_Final_Fail, "lbl_Final_Fail");
			this.lbl_Final_Fail.ForeColor = System.Drawing.Color.Red;
			this.lbl_Final_Fail.Name = "lbl_Final_Fail";
			// 
			// lblFinishText
			// 
			this.lblFinishText.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblFinishText, "lblFinishText");
			this.lblFinishText.ForeColor = System.Drawing.Color.Black;
			this.lblFinishText.Name = "lblFinishText";
			// 
			// lblFinishTitle
			// 
			resources.ApplyResources(this.lblFinishTitle, "lblFinishTitle");
			this.lblFinishTitle.BackColor = System.Drawing.Color.Transparent;
			this.lblFinishTitle.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.lblFinishTitle.Name = "lblFinishTitle";
			// 
			// WizardPageScanVideoInputDevices
			// 
			this.WizardPageScanVideoInputDevices.Controls.Add(this.videoInputDevicesPanel);
			this.WizardPageScanVideoInputDevices.Controls.Add(this.headerWebCam);
			resources.ApplyResources(this.WizardPageScanVideoInputDevices, "WizardPageScanVideoInputDevices");
			this.WizardPageScanVideoInputDevices.IsFinishPage = false;
			this.WizardPageScanVideoInputDevices.Name = "WizardPageScanVideoInputDevices";
			// 
			// videoInputDevicesPanel
			// 
			this.videoInputDevicesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.videoInputDevicesPanel.Controls.Add(this.lblNumberOfCams);
			this.videoInputDevicesPanel.Controls.Add(this.label24);
			this.videoInputDevicesPanel.Controls.Add(this.lstVideoDevices);
			this.videoInputDevicesPanel.Controls.Add(this.videoInputDevicesDescriptionLabel);
			resources.ApplyResources(this.videoInputDevicesPanel, "videoInputDevicesPanel");
			this.videoInputDevicesPanel.Name = "videoInputDevicesPanel";
			// 
			// lblNumberOfCams
			// 
			resources.ApplyResources(this.lblNumberOfCams, "lblNumberOfCams");
			this.lblNumberOfCams.Name = "lblNumberOfCams";
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// lstVideoDevices
			// 
			this.lstVideoDevices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.lstVideoDevices, "lstVideoDevices");
			this.lstVideoDevices.Name = "lstVideoDevices";
			this.lstVideoDevices.Sorted = true;
			// 
			// videoInputDevicesDescriptionLabel
			// 
			resources.ApplyResources(this.videoInputDevicesDescriptionLabel, "videoInputDevicesDescriptionLabel");
			this.videoInputDevicesDescriptionLabel.Name = "videoInputDevicesDescriptionLabel";
			// 
			// headerWebCam
			// 
			this.headerWebCam.BackColor = System.Drawing.Color.Transparent;
			this.headerWebCam.CausesValidation = false;
			this.headerWebCam.Controls.Add(this.label22);
			this.headerWebCam.Controls.Add(this.label23);
			resources.ApplyResources(this.headerWebCam, "headerWebCam");
			this.headerWebCam.Name = "headerWebCam";
			// 
			// label22
			// 
			resources.ApplyResources(this.label22, "label22");
			this.label22.ForeColor = System.Drawing.Color.SteelBlue;
			this.label22.Name = "label22";
			// 
			// label23
			// 
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			// 
			// WizardWindowsUpdate
			// 
			this.WizardWindowsUpdate.Controls.Add(this.label29);
			this.WizardWindowsUpdate.Controls.Add(this.lblUpdateError);
			this.WizardWindowsUpdate.Controls.Add(this.lblWinUpdateMoreInfo);
			this.WizardWindowsUpdate.Controls.Add(this.lblWinUpdateResultStatus);
			this.WizardWindowsUpdate.Controls.Add(this.picWindowsUpdate);
			this.WizardWindowsUpdate.Controls.Add(this.btnUpdateCheck);
			this.WizardWindowsUpdate.Controls.Add(this.lblWindowsUpdateMsg2);
			this.WizardWindowsUpdate.Controls.Add(this.lblWindowsUpdate);
			this.WizardWindowsUpdate.Controls.Add(this.lblWindowsUpdateMsg1);
			this.WizardWindowsUpdate.Controls.Add(this.headerWindowsUpdate);
			resources.ApplyResources(this.WizardWindowsUpdate, "WizardWindowsUpdate");
			this.WizardWindowsUpdate.IsFinishPage = false;
			this.WizardWindowsUpdate.Name = "WizardWindowsUpdate";
			this.WizardWindowsUpdate.Controls.Add(this.lblWindowsInstallError);
			// 
			// label29
			// 
			resources.ApplyResources(this.label29, "label29");
			this.label29.Name = "label29";
			// 
			// lblUpdateError
			// 
			this.lblUpdateError.Name = "lblUpdateError";
			this.lblUpdateError.Text = "If you are required to run windows updates, you may be required to reboot your PC. If this is the case, please rerun ERT again to complete the test.";
			this.lblUpdateError.Location = new System.Drawing.Point(45, 143);
			this.lblUpdateError.Size = new System.Drawing.Size(400, 30);
			this.lblUpdateError.AutoSize = false;
			// 
			// lblWinUpdateMoreInfo
			// 
			resources.ApplyResources(this.lblWinUpdateMoreInfo, "lblWinUpdateMoreInfo");
			this.lblWinUpdateMoreInfo.Name = "lblWinUpdateMoreInfo";
			// 
			// lblWinUpdateResultStatus
			// 
			resources.ApplyResources(this.lblWinUpdateResultStatus, "lblWinUpdateResultStatus");
			this.lblWinUpdateResultStatus.Name = "lblWinUpdateResultStatus";
			// 
			// picWindowsUpdate
			// 
			this.picWindowsUpdate.BackgroundImage = global::AudioURT.Properties.Resources.W_Check_Pass;
			resources.ApplyResources(this.picWindowsUpdate, "picWindowsUpdate");
			this.picWindowsUpdate.Name = "picWindowsUpdate";
			this.picWindowsUpdate.TabStop = false;
			// 
			// btnUpdateCheck
			// 
			resources.ApplyResources(this.btnUpdateCheck, "btnUpdateCheck");
			this.btnUpdateCheck.Name = "btnUpdateCheck";
			this.btnUpdateCheck.UseVisualStyleBackColor = true;
			this.btnUpdateCheck.Click += new System.EventHandler(this.btnUpdateCheck_Click);
			this.btnUpdateCheck.Size = new System.Drawing.Size(140, 23);
			this.btnUpdateCheck.Location = new System.Drawing.Point(241, 180);
			// 
			// lblWindowsUpdateMsg2
			// 
			resources.ApplyResources(this.lblWindowsUpdateMsg2, "lblWindowsUpdateMsg2");
			this.lblWindowsUpdateMsg2.Name = "lblWindowsUpdateMsg2";
			// 
			// lblWindowsUpdate
			// 
			resources.ApplyResources(this.lblWindowsUpdate, "lblWindowsUpdate");
			this.lblWindowsUpdate.Name = "lblWindowsUpdate";
			this.lblWindowsUpdate.TabStop = true;
			this.lblWindowsUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblWindowsUpdate_LinkClicked);
			// 
			// lblWindowsUpdateMsg1
			// 
			resources.ApplyResources(this.lblWindowsUpdateMsg1, "lblWindowsUpdateMsg1");
			this.lblWindowsUpdateMsg1.Name = "lblWindowsUpdateMsg1";
			// 
			// lblWindowsInstallError
			// 
			resources.ApplyResources(this.lblWindowsInstallError, "lblWindowsInstallError");
			this.lblWindowsInstallError.Name = "lblWindowsInstallError";
			this.lblWindowsInstallError.AutoSize = false;
			this.lblWindowsInstallError.Size = new System.Drawing.Size(400, 108);
			this.lblWindowsInstallError.Location = new System.Drawing.Point(140, 220);
			// 
			// headerWindowsUpdate
			// 
			this.headerWindowsUpdate.BackColor = System.Drawing.Color.Transparent;
			this.headerWindowsUpdate.CausesValidation = false;
			this.headerWindowsUpdate.Controls.Add(this.label28);
			resources.ApplyResources(this.headerWindowsUpdate, "headerWindowsUpdate");
			this.headerWindowsUpdate.Name = "headerWindowsUpdate";
			// 
			// label28
			// 
			resources.ApplyResources(this.label28, "label28");
			this.label28.ForeColor = System.Drawing.Color.SteelBlue;
			this.label28.Name = "label28";
			// 
			// WizardNetworkConnectios
			// 
			this.WizardNetworkConnectios.Controls.Add(this.lblFailedNetworkNote);
			this.WizardNetworkConnectios.Controls.Add(this.label33);
			this.WizardNetworkConnectios.Controls.Add(this.label32);
			this.WizardNetworkConnectios.Controls.Add(this.pictureBox1);
			this.WizardNetworkConnectios.Controls.Add(this.lblNetworkConnectionTestFail);
			this.WizardNetworkConnectios.Controls.Add(this.lblNetworkConnectionTestPass);
			this.WizardNetworkConnectios.Controls.Add(this.btnNetworkConnection);
			this.WizardNetworkConnectios.Controls.Add(this.label31);
			this.WizardNetworkConnectios.Controls.Add(this.headerNetworkConnectios);
			resources.ApplyResources(this.WizardNetworkConnectios, "WizardNetworkConnectios");
			this.WizardNetworkConnectios.IsFinishPage = false;
			this.WizardNetworkConnectios.Name = "WizardNetworkConnectios";
			// 
			// lblFailedNetworkNote
			// 
			this.lblFailedNetworkNote.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.lblFailedNetworkNote, "lblFailedNetworkNote");
			this.lblFailedNetworkNote.Name = "lblFailedNetworkNote";
			// 
			// label33
			// 
			resources.ApplyResources(this.label33, "label33");
			this.label33.Name = "label33";
			// 
			// label32
			// 
			resources.ApplyResources(this.label32, "label32");
			this.label32.Name = "label32";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::AudioURT.Properties.Resources.GuideNetworkImage;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// lblNetworkConnectionTestFail
			// 
			resources.ApplyResources(this.lblNetworkConnectionTestFail, "lblNetworkConnectionTestFail");
			this.lblNetworkConnectionTestFail.ForeColor = System.Drawing.Color.Red;
			this.lblNetworkConnectionTestFail.Name = "lblNetworkConnectionTestFail";
			// 
			// lblNetworkConnectionTestPass
			// 
			resources.ApplyResources(this.lblNetworkConnectionTestPass, "lblNetworkConnectionTestPass");
			this.lblNetworkConnectionTestPass.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.lblNetworkConnectionTestPass.Name = "lblNetworkConnectionTestPass";
			// 
			// btnNetworkConnection
			// 
			resources.ApplyResources(this.btnNetworkConnection, "btnNetworkConnection");
			this.btnNetworkConnection.Name = "btnNetworkConnection";
			this.btnNetworkConnection.UseVisualStyleBackColor = true;
			this.btnNetworkConnection.Click += new System.EventHandler(this.btnNetworkConnection_Click);
			// 
			// label31
			// 
			resources.ApplyResources(this.label31, "label31");
			this.label31.Name = "label31";
			// 
			// headerNetworkConnectios
			// 
			this.headerNetworkConnectios.BackColor = System.Drawing.Color.Transparent;
			this.headerNetworkConnectios.CausesValidation = false;
			this.headerNetworkConnectios.Controls.Add(this.label30);
			resources.ApplyResources(this.headerNetworkConnectios, "headerNetworkConnectios");
			this.headerNetworkConnectios.Name = "headerNetworkConnectios";
			// 
			// label30
			// 
			resources.ApplyResources(this.label30, "label30");
			this.label30.ForeColor = System.Drawing.Color.SteelBlue;
			this.label30.Name = "label30";
			// 
			// WizardUSB
			// 
			this.WizardUSB.Controls.Add(this.Check_mark_image);
			this.WizardUSB.Controls.Add(this.pictureBox2);
			this.WizardUSB.Controls.Add(this.lblError);
			this.WizardUSB.Controls.Add(this.lblnodevice);
			this.WizardUSB.Controls.Add(this.lblUSBErrorLink);
			this.WizardUSB.Controls.Add(this.lblusbnext);
			this.WizardUSB.Controls.Add(this.lblfailmsg);
			this.WizardUSB.Controls.Add(this.lblpassmsg);
			this.WizardUSB.Controls.Add(this.USBTestBtn);
			this.WizardUSB.Controls.Add(this.label26);
			this.WizardUSB.Controls.Add(this.label25);
			this.WizardUSB.Controls.Add(this.headerUSBCheck);
			resources.ApplyResources(this.WizardUSB, "WizardUSB");
			this.WizardUSB.IsFinishPage = false;
			this.WizardUSB.Name = "WizardUSB";
			// 
			// Check_mark_image
			// 
			this.Check_mark_image.Image = global::AudioURT.Properties.Resources.W_Check_Pass;
			resources.ApplyResources(this.Check_mark_image, "Check_mark_image");
			this.Check_mark_image.Name = "Check_mark_image";
			this.Check_mark_image.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::AudioURT.Properties.Resources.usb_instruction;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// lblError
			// 
			resources.ApplyResources(this.lblError, "lblError");
			this.lblError.ForeColor = System.Drawing.Color.Red;
			this.lblError.Name = "lblError";
			// 
			// lblnodevice
			// 
			resources.ApplyResources(this.lblnodevice, "lblnodevice");
			this.lblnodevice.ForeColor = System.Drawing.Color.Red;
			this.lblnodevice.Name = "lblnodevice";
			// 
			// lblUSBErrorLink
			// 
			resources.ApplyResources(this.lblUSBErrorLink, "lblUSBErrorLink");
			this.lblUSBErrorLink.Name = "lblUSBErrorLink";
			this.lblUSBErrorLink.TabStop = true;
			// 
			// lblusbnext
			// 
			resources.ApplyResources(this.lblusbnext, "lblusbnext");
			this.lblusbnext.Name = "lblusbnext";
			// 
			// lblfailmsg
			// 
			resources.ApplyResources(this.lblfailmsg, "lblfailmsg");
			this.lblfailmsg.ForeColor = System.Drawing.Color.Red;
			this.lblfailmsg.Name = "lblfailmsg";
			// 
			// lblpassmsg
			// 
			resources.ApplyResources(this.lblpassmsg, "lblpassmsg");
			this.lblpassmsg.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.lblpassmsg.Name = "lblpassmsg";
			// 
			// USBTestBtn
			// 
			resources.ApplyResources(this.USBTestBtn, "USBTestBtn");
			this.USBTestBtn.Name = "USBTestBtn";
			this.USBTestBtn.UseVisualStyleBackColor = true;
			this.USBTestBtn.Click += new System.EventHandler(this.USBTestBtn_Click);
			// 
			// label26
			// 
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			// 
			// label25
			// 
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			// 
			// headerUSBCheck
			// 
			this.headerUSBCheck.BackColor = System.Drawing.Color.Transparent;
			this.headerUSBCheck.CausesValidation = false;
			this.headerUSBCheck.Controls.Add(this.lblUSBHeader);
			this.headerUSBCheck.Controls.Add(this.lblUSBSubHeader);
			resources.ApplyResources(this.headerUSBCheck, "headerUSBCheck");
			this.headerUSBCheck.Name = "headerUSBCheck";
			// 
			// lblUSBHeader
			// 
			resources.ApplyResources(this.lblUSBHeader, "lblUSBHeader");
			this.lblUSBHeader.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblUSBHeader.Name = "lblUSBHeader";
			// 
			// lblUSBSubHeader
			// 
			resources.ApplyResources(this.lblUSBSubHeader, "lblUSBSubHeader");
			this.lblUSBSubHeader.Name = "lblUSBSubHeader";
			// 
			// WizardNetwork
			// 
			this.WizardNetwork.Controls.Add(this.wizardPage1);
			resources.ApplyResources(this.WizardNetwork, "WizardNetwork");
			this.WizardNetwork.IsFinishPage = false;
			this.WizardNetwork.Name = "WizardNetwork";
			// 
			// wizardPage1
			// 
			this.wizardPage1.Controls.Add(this.panel5);
			this.wizardPage1.Controls.Add(this.headerRscore);
			resources.ApplyResources(this.wizardPage1, "wizardPage1");
			this.wizardPage1.IsFinishPage = false;
			this.wizardPage1.Name = "wizardPage1";
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.label21);
			this.panel5.Controls.Add(this.label20);
			this.panel5.Controls.Add(this.label19);
			this.panel5.Controls.Add(this.label18);
			this.panel5.Controls.Add(this.label16);
			this.panel5.Controls.Add(this.label15);
			this.panel5.Controls.Add(this.lblMinRScore);
			this.panel5.Controls.Add(this.trackBarRScore);
			this.panel5.Controls.Add(this.lblAgreeToFixNetwork);
			this.panel5.Controls.Add(this.lblAgreeToFixErrorNetwork);
			this.panel5.Controls.Add(this.checkAgreeToFixNetwork);
			this.panel5.Controls.Add(this.lblRScore);
			this.panel5.Controls.Add(this.label17);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// label21
			// 
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// label20
			// 
			resources.ApplyResources(this.label20, "label20");
			this.label20.Name = "label20";
			// 
			// label19
			// 
			resources.ApplyResources(this.label19, "label19");
			this.label19.Name = "label19";
			// 
			// label18
			// 
			resources.ApplyResources(this.label18, "label18");
			this.label18.Name = "label18";
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			this.label16.Name = "label16";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// lblMinRScore
			// 
			resources.ApplyResources(this.lblMinRScore, "lblMinRScore");
			this.lblMinRScore.Name = "lblMinRScore";
			// 
			// trackBarRScore
			// 
			this.trackBarRScore.BackColor = System.Drawing.Color.Transparent;
			this.trackBarRScore.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarRScore.LargeChange = ((uint)(5u));
			resources.ApplyResources(this.trackBarRScore, "trackBarRScore");
			this.trackBarRScore.Name = "trackBarRScore";
			this.trackBarRScore.SmallChange = ((uint)(1u));
			this.trackBarRScore.ThumbRoundRectSize = new System.Drawing.Size(8, 8);
			this.trackBarRScore.Value = 0;
			this.trackBarRScore.ValueChanged += new System.EventHandler(this.trackBarRScore_ValueChanged);
			// 
			// lblAgreeToFixNetwork
			// 
			this.lblAgreeToFixNetwork.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblAgreeToFixNetwork, "lblAgreeToFixNetwork");
			this.lblAgreeToFixNetwork.ForeColor = System.Drawing.Color.Black;
			this.lblAgreeToFixNetwork.Name = "lblAgreeToFixNetwork";
			// 
			// lblAgreeToFixErrorNetwork
			// 
			this.lblAgreeToFixErrorNetwork.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblAgreeToFixErrorNetwork, "lblAgreeToFixErrorNetwork");
			this.lblAgreeToFixErrorNetwork.ForeColor = System.Drawing.Color.Red;
			this.lblAgreeToFixErrorNetwork.Name = "lblAgreeToFixErrorNetwork";
			// 
			// checkAgreeToFixNetwork
			// 
			resources.ApplyResources(this.checkAgreeToFixNetwork, "checkAgreeToFixNetwork");
			this.checkAgreeToFixNetwork.Name = "checkAgreeToFixNetwork";
			this.checkAgreeToFixNetwork.UseVisualStyleBackColor = true;
			// 
			// lblRScore
			// 
			this.lblRScore.BackColor = System.Drawing.Color.White;
			this.lblRScore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.lblRScore, "lblRScore");
			this.lblRScore.ForeColor = System.Drawing.SystemColors.InfoText;
			this.lblRScore.Name = "lblRScore";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			// 
			// headerRscore
			// 
			this.headerRscore.BackColor = System.Drawing.Color.Transparent;
			this.headerRscore.CausesValidation = false;
			this.headerRscore.Controls.Add(this.label13);
			this.headerRscore.Controls.Add(this.label10);
			resources.ApplyResources(this.headerRscore, "headerRscore");
			this.headerRscore.Name = "headerRscore";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.ForeColor = System.Drawing.Color.SteelBlue;
			this.label13.Name = "label13";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// WizardPageAdjustMic
			// 
			this.WizardPageAdjustMic.Controls.Add(this.panel2);
			this.WizardPageAdjustMic.Controls.Add(this.HeaderTestRec);
			resources.ApplyResources(this.WizardPageAdjustMic, "WizardPageAdjustMic");
			this.WizardPageAdjustMic.IsFinishPage = false;
			this.WizardPageAdjustMic.Name = "WizardPageAdjustMic";
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.chkMicResult);
			this.panel2.Controls.Add(this.lblRecDescText);
			this.panel2.Controls.Add(this.progBarRecording);
			this.panel2.Controls.Add(this.chkPlayout);
			this.panel2.Controls.Add(this.btnTest);
			this.panel2.Controls.Add(this.trackBarMasterVol2);
			this.panel2.Controls.Add(this.trackBarFineVol);
			this.panel2.Controls.Add(this.lblRecDevice);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Controls.Add(this.label8);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// chkMicResult
			// 
			resources.ApplyResources(this.chkMicResult, "chkMicResult");
			this.chkMicResult.Name = "chkMicResult";
			this.chkMicResult.UseVisualStyleBackColor = true;
			this.chkMicResult.CheckedChanged += new System.EventHandler(this.chkMicResult_CheckedChanged);
			// 
			// lblRecDescText
			// 
			this.lblRecDescText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblRecDescText, "lblRecDescText");
			this.lblRecDescText.Name = "lblRecDescText";
			// 
			// progBarRecording
			// 
			resources.ApplyResources(this.progBarRecording, "progBarRecording");
			this.progBarRecording.Name = "progBarRecording";
			// 
			// chkPlayout
			// 
			resources.ApplyResources(this.chkPlayout, "chkPlayout");
			this.chkPlayout.Name = "chkPlayout";
			this.chkPlayout.UseVisualStyleBackColor = true;
			// 
			// btnTest
			// 
			this.btnTest.BackColor = System.Drawing.SystemColors.ButtonFace;
			resources.ApplyResources(this.btnTest, "btnTest");
			this.btnTest.Name = "btnTest";
			this.btnTest.UseVisualStyleBackColor = false;
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// trackBarMasterVol2
			// 
			resources.ApplyResources(this.trackBarMasterVol2, "trackBarMasterVol2");
			this.trackBarMasterVol2.Maximum = 100;
			this.trackBarMasterVol2.Name = "trackBarMasterVol2";
			// 
			// trackBarFineVol
			// 
			resources.ApplyResources(this.trackBarFineVol, "trackBarFineVol");
			this.trackBarFineVol.Maximum = 100;
			this.trackBarFineVol.Name = "trackBarFineVol";
			this.trackBarFineVol.Scroll += new System.EventHandler(this.trackBarFineVol_Scroll);
			// 
			// lblRecDevice
			// 
			this.lblRecDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.lblRecDevice, "lblRecDevice");
			this.lblRecDevice.Name = "lblRecDevice";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// HeaderTestRec
			// 
			this.HeaderTestRec.BackColor = System.Drawing.SystemColors.Control;
			this.HeaderTestRec.CausesValidation = false;
			this.HeaderTestRec.Controls.Add(this.label4);
			this.HeaderTestRec.Controls.Add(this.label5);
			resources.ApplyResources(this.HeaderTestRec, "HeaderTestRec");
			this.HeaderTestRec.Name = "HeaderTestRec";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.Color.SteelBlue;
			this.label5.Name = "label5";
			// 
			// WizardPageAdjustAudio
			// 
			this.WizardPageAdjustAudio.Controls.Add(this.HeaderTestPlayback);
			this.WizardPageAdjustAudio.Controls.Add(this.panel1);
			resources.ApplyResources(this.WizardPageAdjustAudio, "WizardPageAdjustAudio");
			this.WizardPageAdjustAudio.IsFinishPage = false;
			this.WizardPageAdjustAudio.Name = "WizardPageAdjustAudio";
			// 
			// HeaderTestPlayback
			// 
			this.HeaderTestPlayback.BackColor = System.Drawing.SystemColors.Control;
			this.HeaderTestPlayback.CausesValidation = false;
			this.HeaderTestPlayback.Controls.Add(this.lblHeaderPlayText);
			this.HeaderTestPlayback.Controls.Add(this.lblHeaderPlayTitle);
			resources.ApplyResources(this.HeaderTestPlayback, "HeaderTestPlayback");
			this.HeaderTestPlayback.Name = "HeaderTestPlayback";
			// 
			// lblHeaderPlayText
			// 
			resources.ApplyResources(this.lblHeaderPlayText, "lblHeaderPlayText");
			this.lblHeaderPlayText.Name = "lblHeaderPlayText";
			// 
			// lblHeaderPlayTitle
			// 
			resources.ApplyResources(this.lblHeaderPlayTitle, "lblHeaderPlayTitle");
			this.lblHeaderPlayTitle.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblHeaderPlayTitle.Name = "lblHeaderPlayTitle";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lblPlayDescText);
			this.panel1.Controls.Add(this.btnPlay);
			this.panel1.Controls.Add(this.trackBarMasterVol);
			this.panel1.Controls.Add(this.trackBarWaveVol);
			this.panel1.Controls.Add(this.lblPlaybackDevice);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// lblPlayDescText
			// 
			this.lblPlayDescText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lblPlayDescText, "lblPlayDescText");
			this.lblPlayDescText.Name = "lblPlayDescText";
			// 
			// btnPlay
			// 
			resources.ApplyResources(this.btnPlay, "btnPlay");
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.UseVisualStyleBackColor = true;
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// trackBarMasterVol
			// 
			resources.ApplyResources(this.trackBarMasterVol, "trackBarMasterVol");
			this.trackBarMasterVol.Maximum = 100;
			this.trackBarMasterVol.Name = "trackBarMasterVol";
			this.trackBarMasterVol.Scroll += new System.EventHandler(this.trackBarMasterVol_Scroll);
			// 
			// trackBarWaveVol
			// 
			resources.ApplyResources(this.trackBarWaveVol, "trackBarWaveVol");
			this.trackBarWaveVol.Maximum = 100;
			this.trackBarWaveVol.Name = "trackBarWaveVol";
			this.trackBarWaveVol.Scroll += new System.EventHandler(this.trackBarWaveVol_Scroll);
			// 
			// lblPlaybackDevice
			// 
			this.lblPlaybackDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.lblPlaybackDevice, "lblPlaybackDevice");
			this.lblPlaybackDevice.Name = "lblPlaybackDevice";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// WizardPageSelectDevice
			// 
			this.WizardPageSelectDevice.Controls.Add(this.panel3);
			this.WizardPageSelectDevice.Controls.Add(this.HeaderSelectDevice);
			resources.ApplyResources(this.WizardPageSelectDevice, "WizardPageSelectDevice");
			this.WizardPageSelectDevice.IsFinishPage = false;
			this.WizardPageSelectDevice.Name = "WizardPageSelectDevice";
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.lblAgreeToFix);
			this.panel3.Controls.Add(this.lblAgreeToFixError);
			this.panel3.Controls.Add(this.chkAgreeToFix);
			this.panel3.Controls.Add(this.cboBoxPlaybackDevice);
			this.panel3.Controls.Add(this.cboBoxRecDevice);
			this.panel3.Controls.Add(this.label11);
			this.panel3.Controls.Add(this.label12);
			this.panel3.Controls.Add(this.chkSkipAudioCheck);
			this.panel3.Controls.Add(this.lblNoAudioError);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// lblAgreeToFix
			// 
			this.lblAgreeToFix.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblAgreeToFix, "lblAgreeToFix");
			this.lblAgreeToFix.ForeColor = System.Drawing.Color.Black;
			this.lblAgreeToFix.Name = "lblAgreeToFix";
			// 
			// lblAgreeToFixError
			// 
			this.lblAgreeToFixError.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblAgreeToFixError, "lblAgreeToFixError");
			this.lblAgreeToFixError.ForeColor = System.Drawing.Color.Red;
			this.lblAgreeToFixError.Name = "lblAgreeToFixError";
			// 
			// chkAgreeToFix
			// 
			resources.ApplyResources(this.chkAgreeToFix, "chkAgreeToFix");
			this.chkAgreeToFix.Name = "chkAgreeToFix";
			this.chkAgreeToFix.UseVisualStyleBackColor = true;
			// 
			// cboBoxPlaybackDevice
			// 
			this.cboBoxPlaybackDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBoxPlaybackDevice.FormattingEnabled = true;
			resources.ApplyResources(this.cboBoxPlaybackDevice, "cboBoxPlaybackDevice");
			this.cboBoxPlaybackDevice.Name = "cboBoxPlaybackDevice";
			// 
			// cboBoxRecDevice
			// 
			this.cboBoxRecDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBoxRecDevice.FormattingEnabled = true;
			resources.ApplyResources(this.cboBoxRecDevice, "cboBoxRecDevice");
			this.cboBoxRecDevice.Name = "cboBoxRecDevice";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// chkSkipAudioCheck
			// 
			resources.ApplyResources(this.chkSkipAudioCheck, "chkSkipAudioCheck");
			this.chkSkipAudioCheck.Name = "chkSkipAudioCheck";
			this.chkSkipAudioCheck.UseVisualStyleBackColor = true;
			this.chkSkipAudioCheck.CheckedChanged += new System.EventHandler(this.chkSkipAudioCheck_CheckedChanged);
			// 
			// lblNoAudioError
			// 
			this.lblNoAudioError.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblNoAudioError, "lblNoAudioError");
			this.lblNoAudioError.ForeColor = System.Drawing.Color.Red;
			this.lblNoAudioError.Name = "lblNoAudioError";
			// 
			// HeaderSelectDevice
			// 
			this.HeaderSelectDevice.BackColor = System.Drawing.Color.Transparent;
			this.HeaderSelectDevice.CausesValidation = false;
			this.HeaderSelectDevice.Controls.Add(this.lblHeaderSelText);
			this.HeaderSelectDevice.Controls.Add(this.lblHeaderSelTitle);
			resources.ApplyResources(this.HeaderSelectDevice, "HeaderSelectDevice");
			this.HeaderSelectDevice.Name = "HeaderSelectDevice";
			// 
			// lblHeaderSelText
			// 
			resources.ApplyResources(this.lblHeaderSelText, "lblHeaderSelText");
			this.lblHeaderSelText.Name = "lblHeaderSelText";
			// 
			// lblHeaderSelTitle
			// 
			resources.ApplyResources(this.lblHeaderSelTitle, "lblHeaderSelTitle");
			this.lblHeaderSelTitle.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblHeaderSelTitle.Name = "lblHeaderSelTitle";
			// 
			// WizardPageInfoInput
			// 
			this.WizardPageInfoInput.Controls.Add(this.header1);
			this.WizardPageInfoInput.Controls.Add(this.panel4);
			resources.ApplyResources(this.WizardPageInfoInput, "WizardPageInfoInput");
			this.WizardPageInfoInput.IsFinishPage = false;
			this.WizardPageInfoInput.Name = "WizardPageInfoInput";
			// 
			// header1
			// 
			this.header1.BackColor = System.Drawing.Color.Transparent;
			this.header1.CausesValidation = false;
			this.header1.Controls.Add(this.lblHeaderInputText);
			this.header1.Controls.Add(this.lblHeaderInputTitle);
			resources.ApplyResources(this.header1, "header1");
			this.header1.Name = "header1";
			// 
			// lblHeaderInputText
			// 
			resources.ApplyResources(this.lblHeaderInputText, "lblHeaderInputText");
			this.lblHeaderInputText.Name = "lblHeaderInputText";
			// 
			// lblHeaderInputTitle
			// 
			resources.ApplyResources(this.lblHeaderInputTitle, "lblHeaderInputTitle");
			this.lblHeaderInputTitle.ForeColor = System.Drawing.Color.SteelBlue;
			this.lblHeaderInputTitle.Name = "lblHeaderInputTitle";
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.linkLabelLoginISA);
			this.panel4.Controls.Add(this.lblLoginScreenISAError);
			this.panel4.Controls.Add(this.lblStartSessionError);
			this.panel4.Controls.Add(this.lblUsername);
			this.panel4.Controls.Add(this.lblInputInfo);
			this.panel4.Controls.Add(this.txtEmail);
			this.panel4.Controls.Add(this.txtHirePointId);
			this.panel4.Controls.Add(this.txtLastname);
			this.panel4.Controls.Add(this.lblEmail);
			this.panel4.Controls.Add(this.lblHirePointId);
			this.panel4.Controls.Add(this.lblLastname);
			this.panel4.Controls.Add(this.lblFirstname);
			this.panel4.Controls.Add(this.txtUsername);
			this.panel4.Controls.Add(this.txtFirstname);
			this.panel4.Controls.Add(this.lblDomain);
			this.panel4.Controls.Add(this.lblPassword);
			this.panel4.Controls.Add(this.txtPassword);
			this.panel4.Controls.Add(this.txtDomain);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// linkLabelLoginISA
			// 
			resources.ApplyResources(this.linkLabelLoginISA, "linkLabelLoginISA");
			this.linkLabelLoginISA.ForeColor = System.Drawing.Color.Red;
			this.linkLabelLoginISA.LinkColor = System.Drawing.Color.Red;
			this.linkLabelLoginISA.Name = "linkLabelLoginISA";
			this.linkLabelLoginISA.TabStop = true;
			// 
			// lblLoginScreenISAError
			// 
			this.lblLoginScreenISAError.BackColor = System.Drawing.Color.Transparent;
			this.lblLoginScreenISAError.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.lblLoginScreenISAError, "lblLoginScreenISAError");
			this.lblLoginScreenISAError.Name = "lblLoginScreenISAError";
			// 
			// lblStartSessionError
			// 
			this.lblStartSessionError.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblStartSessionError, "lblStartSessionError");
			this.lblStartSessionError.ForeColor = System.Drawing.Color.Red;
			this.lblStartSessionError.Name = "lblStartSessionError";
			// 
			// lblUsername
			// 
			this.lblUsername.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblUsername, "lblUsername");
			this.lblUsername.ForeColor = System.Drawing.Color.Black;
			this.lblUsername.Name = "lblUsername";
			// 
			// lblInputInfo
			// 
			this.lblInputInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.lblInputInfo, "lblInputInfo");
			this.lblInputInfo.Name = "lblInputInfo";
			this.lblInputInfo.AutoSize = false;
			this.lblInputInfo.Size = new System.Drawing.Size(280, 43);
			// 
			// txtEmail
			// 
			this.txtEmail.BackColor = System.Drawing.Color.White;
			this.txtEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtEmail, "txtEmail");
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.TextChanged += new System.EventHandler(this.txtEmail_TextChanged);
			// 
			// txtHirePointId
			// 
			this.txtHirePointId.BackColor = System.Drawing.Color.FromArgb(214, 240, 253);
			this.txtHirePointId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtHirePointId, "txtHirePointId");
			this.txtHirePointId.Name = "txtHirePointId";
			// 
			// txtLastname
			// 
			this.txtLastname.BackColor = System.Drawing.Color.White;
			this.txtLastname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtLastname, "txtLastname");
			this.txtLastname.Name = "txtLastname";
			this.txtLastname.TextChanged += new System.EventHandler(this.txtLastname_TextChanged);
			// 
			// lblEmail
			// 
			this.lblEmail.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblEmail, "lblEmail");
			this.lblEmail.ForeColor = System.Drawing.Color.Black;
			this.lblEmail.Name = "lblEmail";
			// 
			// lblHirePointId
			// 
			this.lblHirePointId.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblHirePointId, "lblHirePointId");
			this.lblHirePointId.ForeColor = System.Drawing.Color.Black;
			this.lblHirePointId.Name = "lblHirePointId";
			// 
			// lblLastname
			// 
			this.lblLastname.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblLastname, "lblLastname");
			this.lblLastname.ForeColor = System.Drawing.Color.Black;
			this.lblLastname.Name = "lblLastname";
			// 
			// lblFirstname
			// 
			this.lblFirstname.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblFirstname, "lblFirstname");
			this.lblFirstname.ForeColor = System.Drawing.Color.Black;
			this.lblFirstname.Name = "lblFirstname";
			// 
			// txtUsername
			// 
			this.txtUsername.BackColor = System.Drawing.Color.White;
			this.txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtUsername, "txtUsername");
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.TextChanged += new System.EventHandler(this.txtUsername_TextChanged);
			// 
			// txtFirstname
			// 
			this.txtFirstname.BackColor = System.Drawing.Color.White;
			this.txtFirstname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtFirstname, "txtFirstname");
			this.txtFirstname.Name = "txtFirstname";
			this.txtFirstname.TextChanged += new System.EventHandler(this.txtFirstname_TextChanged);
			// 
			// lblDomain
			// 
			this.lblDomain.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblDomain, "lblDomain");
			this.lblDomain.ForeColor = System.Drawing.Color.Black;
			this.lblDomain.Name = "lblDomain";
			// 
			// lblPassword
			// 
			this.lblPassword.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.ForeColor = System.Drawing.Color.Black;
			this.lblPassword.Name = "lblPassword";
			// 
			// txtPassword
			// 
			this.txtPassword.BackColor = System.Drawing.Color.FromArgb(214, 240, 253);
			this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.UseSystemPasswordChar = true;
			this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
			// 
			// txtDomain
			// 
			this.txtDomain.BackColor = System.Drawing.Color.FromArgb(214, 240, 253);
			this.txtDomain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.txtDomain, "txtDomain");
			this.txtDomain.Name = "txtDomain";
			this.txtDomain.TextChanged += new System.EventHandler(this.txtDomain_TextChanged);
			// 
			// USBCheckWizard
			// 
			resources.ApplyResources(this.USBCheckWizard, "USBCheckWizard");
			this.USBCheckWizard.IsFinishPage = false;
			this.USBCheckWizard.Name = "USBCheckWizard";
			// 
			// AudioURTForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.AudioURTWizard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "AudioURTForm";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AudioURT_FormClosed);
			this.Load += new System.EventHandler(this.AudioURT_Load);
			this.AudioURTWizard.ResumeLayout(false);
			this.WizardPageWelcome.ResumeLayout(false);
			this.WizardPageWelcome.PerformLayout();
			this.infoContainerWelcome.ResumeLayout(false);
			this.infoContainerWelcome.PerformLayout();
			this.WizardPageSpeedTest.ResumeLayout(false);
			this.speedTestPanel.ResumeLayout(false);
			this.speedTestPanel.PerformLayout();
			this.speedTestPageHeader.ResumeLayout(false);
			this.WizardPageFinish.ResumeLayout(false);
			this.WizardPageFinish.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.USBFailPicturebox)).EndInit();
			this.WizardPageScanVideoInputDevices.ResumeLayout(false);
			this.videoInputDevicesPanel.ResumeLayout(false);
			this.headerWebCam.ResumeLayout(false);
			this.WizardWindowsUpdate.ResumeLayout(false);
			this.WizardWindowsUpdate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picWindowsUpdate)).EndInit();
			this.headerWindowsUpdate.ResumeLayout(false);
			this.headerWindowsUpdate.PerformLayout();
			this.WizardNetworkConnectios.ResumeLayout(false);
			this.WizardNetworkConnectios.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.headerNetworkConnectios.ResumeLayout(false);
			this.headerNetworkConnectios.PerformLayout();
			this.WizardUSB.ResumeLayout(false);
			this.WizardUSB.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Check_mark_image)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.headerUSBCheck.ResumeLayout(false);
			this.WizardNetwork.ResumeLayout(false);
			this.wizardPage1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.headerRscore.ResumeLayout(false);
			this.WizardPageAdjustMic.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarMasterVol2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarFineVol)).EndInit();
			this.HeaderTestRec.ResumeLayout(false);
			this.WizardPageAdjustAudio.ResumeLayout(false);
			this.HeaderTestPlayback.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBarMasterVol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarWaveVol)).EndInit();
			this.WizardPageSelectDevice.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.HeaderSelectDevice.ResumeLayout(false);
			this.WizardPageInfoInput.ResumeLayout(false);
			this.header1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private Gui.Wizard.Wizard AudioURTWizard;
		private Gui.Wizard.WizardPage WizardPageWelcome;
		private Gui.Wizard.WizardPage WizardPageSelectDevice;
		private Gui.Wizard.WizardPage WizardPageFinish;
		private Gui.Wizard.WizardPage WizardPageAdjustMic;
		private Gui.Wizard.WizardPage WizardPageAdjustAudio;
		private Gui.Wizard.InfoContainer infoContainerWelcome;
		private Gui.Wizard.Header HeaderSelectDevice;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private Gui.Wizard.Header HeaderTestPlayback;
		private System.Windows.Forms.Label lblPlaybackDevice;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private Gui.Wizard.Header HeaderTestRec;
		private System.Windows.Forms.TrackBar trackBarWaveVol;
		private System.Windows.Forms.TrackBar trackBarMasterVol;
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnTest;
		private System.Windows.Forms.TrackBar trackBarMasterVol2;
		private System.Windows.Forms.TrackBar trackBarFineVol;
		private System.Windows.Forms.Label lblRecDevice;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox chkPlayout;
		private System.Windows.Forms.ProgressBar progBarRecording;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ComboBox cboBoxRecDevice;
		private System.Windows.Forms.ComboBox cboBoxPlaybackDevice;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label lblWelcomeTitle;
		private System.Windows.Forms.Label lblWelcomeText;
		private System.Windows.Forms.Label lblHeaderSelTitle;
		private System.Windows.Forms.Label lblHeaderSelText;
		private System.Windows.Forms.Label lblHeaderPlayText;
		private System.Windows.Forms.Label lblHeaderPlayTitle;
		private System.Windows.Forms.Label lblFinishTitle;
		private System.Windows.Forms.Label lblFinishText;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblPlayDescText;
		private System.Windows.Forms.Label lblRecDescText;
		private Gui.Wizard.WizardPage WizardPageInfoInput;
		private Gui.Wizard.Header header1;
		private System.Windows.Forms.Label lblHeaderInputText;
		private System.Windows.Forms.Label lblHeaderInputTitle;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.TextBox txtHirePointId;
		private System.Windows.Forms.TextBox txtLastname;
		private System.Windows.Forms.TextBox txtFirstname;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblHirePointId;
		private System.Windows.Forms.Label lblLastname;
		private System.Windows.Forms.Label lblFirstname;
		private System.Windows.Forms.Label lblInputInfo;
		private System.Windows.Forms.Label lblMessageError;
		private System.Windows.Forms.Label lblNoAudioError;
		private System.Windows.Forms.LinkLabel lnkVersionError;
		private System.Windows.Forms.TextBox txtUsername;
		private System.Windows.Forms.Label lblUsername;
		private System.Windows.Forms.Label lblDomain;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtDomain;
		private System.Windows.Forms.CheckBox chkMicResult;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox chkAgreeToFix;
		private System.Windows.Forms.Label lblAgreeToFix;
		private System.Windows.Forms.Label lblAgreeToFixError;
		private System.Windows.Forms.Label lblStartSessionError;
		private Gui.Wizard.WizardPage WizardNetwork;
		private Gui.Wizard.WizardPage WizardUSB;
		private Gui.Wizard.WizardPage WizardNetworkConnectios;
		private Gui.Wizard.WizardPage WizardWindowsUpdate;
		private System.Windows.Forms.CheckBox chkSkipAudioCheck;
		private Gui.Wizard.WizardPage WizardPageSpeedTest;
		private Gui.Wizard.Header speedTestPageHeader;
		private System.Windows.Forms.Label speedTestTitleLabel;
		private System.Windows.Forms.Label speedTestDescriptionLabel;
		private System.Windows.Forms.Panel speedTestPanel;
		private AquaControls.AquaGauge downloadSpeedGauge;
		private Gui.Wizard.WizardPage wizardPage1;
		private Gui.Wizard.WizardPage USBCheckWizard;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label lblMinRScore;
		private MB.Controls.ColorSlider trackBarRScore;
		private System.Windows.Forms.Label lblAgreeToFixNetwork;
		private System.Windows.Forms.Label lblAgreeToFixErrorNetwork;
		private System.Windows.Forms.CheckBox checkAgreeToFixNetwork;
		private System.Windows.Forms.Label lblRScore;
		private System.Windows.Forms.Label label17;
		private Gui.Wizard.Header headerRscore;
		private Gui.Wizard.Header headerUSBCheck;
		private Gui.Wizard.Header headerWindowsUpdate;
		private Gui.Wizard.HeaderNetworkConnection headerNetworkConnectios;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lblUSBHeader;
		private System.Windows.Forms.Label lblUSBSubHeader;
		private AquaControls.AquaGauge uploadSpeedGauge;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label uploadSpeedLabel;
		private System.Windows.Forms.Label downloadSpeedLabel;
		private Gui.Wizard.WizardPage WizardPageScanVideoInputDevices;
		private Gui.Wizard.Header headerWebCam;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Panel videoInputDevicesPanel;
		private System.Windows.Forms.Label videoInputDevicesDescriptionLabel;
		private System.Windows.Forms.ListBox lstVideoDevices;
		private System.Windows.Forms.Label lblNumberOfCams;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Button USBTestBtn;
		private System.Windows.Forms.Label lblfailmsg;
		private System.Windows.Forms.Label lblpassmsg;
		private System.Windows.Forms.Label lblusbnext;
		private System.Windows.Forms.LinkLabel lblUSBErrorLink;
		private System.Windows.Forms.Label lblnodevice;
		private System.Windows.Forms.Label lblError;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox Check_mark_image;
		private System.Windows.Forms.Label lbl_Final_Fail;
		private System.Windows.Forms.PictureBox USBFailPicturebox;
		private System.Windows.Forms.Label lblFinishCloseText;
		private System.Windows.Forms.LinkLabel FinishLink;
		private System.Windows.Forms.Label lblFinalFinishFail;
		private System.Windows.Forms.Label lblISAnotFound;
		private System.Windows.Forms.Label lblLoginScreenISAError;
		private System.Windows.Forms.Label lblISAError;
		private System.Windows.Forms.LinkLabel linkLabelForISA;
		private System.Windows.Forms.LinkLabel linkLabelLoginISA;
		private System.Windows.Forms.LinkLabel lblFinalLink;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label lblWindowsUpdateMsg1;
		private System.Windows.Forms.Button btnUpdateCheck;
		private System.Windows.Forms.Label lblWindowsUpdateMsg2;
		private System.Windows.Forms.LinkLabel lblWindowsUpdate;
		private System.Windows.Forms.PictureBox picWindowsUpdate;
		private System.Windows.Forms.Label lblWinUpdateMoreInfo;
		private System.Windows.Forms.Label lblWinUpdateResultStatus;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Button btnNetworkConnection;
		private System.Windows.Forms.Label lblNetworkConnectionTestFail;
		private System.Windows.Forms.Label lblNetworkConnectionTestPass;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label lblFailedNetworkNote;
		private System.Windows.Forms.Label lblWindowsInstallError;
		private System.Windows.Forms.Label lblUpdateError;
	}
}
