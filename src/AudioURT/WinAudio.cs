/*
 * Static audio front end for a wizard form that lists devices, plays a confirmation sound and
 * records a test clip. Initialize picks a backend, WinMM on Windows XP and NAudio otherwise, and
 * every public call then branches on CurrentAudioType. The WinMM path plays through Player and
 * records through Recorder, collecting captured bytes in memory and writing a WAV file when
 * recording stops. The NAudio path streams capture to a WaveFileWriter and plays with SoundPlayer.
 * LogWriter and AudioURT must be set first: the code logs through one and reports device choices
 * and recording events through the other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NAudio.CoreAudioApi;
using NAudio.Wave;
using RemoteLogNet;

namespace AudioURT
{
    #region Classes

    /// <summary>
    /// All members are static, so there is one shared audio state per process.
    /// </summary>
    public class WinAudio
    {        
        /// <summary>
        /// Chosen by Initialize: WinMM when OSEnvironment reports Windows XP, NAudio otherwise.
        /// </summary>
        public enum AudioType
        {
            WinMM = 1,
            NAudio = 2
        }

        /// <summary>
        /// Device direction for the combo-box helpers. Under NAudio, FillDeviceComboBox treats All
        /// as Render; under WinMM, All fills nothing.
        /// </summary>
        public enum DataFlow
        {
            Render = 0,
            Capture = 1,
            All = 2
        }

        private static bool _playingSound = false;
        /// <summary>
        /// Set by StartRecording before capture begins and cleared by each stop or failure path in
        /// both backends.
        /// </summary>
        private static bool _isRecording = false;
        /// <summary>
        /// Replaced by LoadWavFile, which each NAudio play calls, so StopSound stops the player of
        /// the most recent play.
        /// </summary>
        private static System.Media.SoundPlayer _soundPlayer = null;
        /// <summary>
        /// Non-null while an NAudio recording is active. StartRecording does nothing while it is
        /// set, and Cleanup resets it.
        /// </summary>
        private static WaveIn _waveIn = null;
        private static Stream _defaultStream = null;
        /// <summary>
        /// WinMM playback and capture objects, created once and reused for every play and
        /// recording.
        /// </summary>
        private static Player _playerOne = new Player();
        private static Recorder _recorderOne = new Recorder();
        /// <summary>
        /// WinMM capture buffer. Each DataRecorded chunk is appended, and the whole recording stays
        /// in memory until OnRecordingStopped writes and clears it.
        /// </summary>
        private static List<byte> RecordedBytes = new List<byte>();


        /// <summary>
        /// Percent values 0..100. Under WinMM both come from the waveOut volume; under NAudio
        /// _masterVol is the default playback endpoint and _fineVol the default capture endpoint.
        /// </summary>
        private static int _masterVol;
        private static int _fineVol;
        private static AudioType _currentAudioType;
        
        private static MMDevice _playbackDevice;
        private static MMDevice _recDevice;
        private static WaveFileWriter _writer;
        private static string _outputFilename;
        private static string _outputFolder;
        /// <summary>
        /// Set only by naudioInitializeDevices and needed by FillDeviceComboBox in NAudio mode.
        /// </summary>
        private static MMDeviceEnumerator _devEnum;

        /// <summary>
        /// Format written into the WinMM recording's WAV header. winmmStartRecord overwrites rate
        /// and bit depth to match what it passes to Recorder.Start; _channels keeps its initial 2,
        /// the count passed there.
        /// </summary>
        private static int _samplesPerSecond = 8000;
        private static int _bitsPerSample = 16;
        private static int _channels = 2;

        private static AudioURTForm _AudioURT;
        private static LogWriter _logWriter;

        public static int MasterVol
        {
            get { return _masterVol; }
        }

        public static int FineVol
        {
            get { return _fineVol; }
        }

        public static bool IsRecording
        {
            get { return _isRecording; }
        }

        public static AudioType CurrentAudioType
        {
            get { return _currentAudioType;}
            set { _currentAudioType = value;}
        }

        public static MMDevice RecDevice
        {
            get { return _recDevice; }
            set { _recDevice = value; }
        }

        public static MMDevice PlaybackDevice
        {
            get { return _playbackDevice; }
            set { _playbackDevice = value;}
        }

        public static string OutputFilename
        {
            get { return _outputFilename; }
        }

        public static string OutputFolder
        {
            get { return _outputFolder; }
        }

        public static bool PlayingSound
        {
            get { return _playingSound; }
        }

        /// <summary>
        /// Both backends write the test recording under this name inside OutputFolder, apart from
        /// the AudioURT.wav playback temp file.
        /// </summary>
        public static string OutputFilenameRecording
        {
            get { return "AudioURT_recording.wav"; }
        }

        public static AudioURTForm AudioURT
        {
            get { return _AudioURT; }
            set { _AudioURT = value;}
        }

        public static LogWriter LogWriter
        {
            get { return _logWriter; }
            set { _logWriter = value; }
        }

        //===============================================================

        public static void Initialize()
        {
            // The helper classes share this logger, so LogWriter must be assigned before
            // Initialize runs.
            Recorder.LogWriter = _logWriter;
            Player.LogWriter = _logWriter;
            WaveFile.LogWriter = _logWriter;

            bool isXP = OSEnvironment.IsWindowsXP();

            if (isXP == true)
            {
                _currentAudioType = AudioType.WinMM;
            }
            else
            {
                _currentAudioType = AudioType.NAudio;
            }

            // Runs before device setup so the sound player, embedded sound and output folder exist
            // for either backend.
            LoadWavFile();

            if (_currentAudioType == AudioType.WinMM)
            {
                // Player and Recorder events are wired only for WinMM; NAudio recording events are
                // attached in StartRecording.
                _playerOne.PlayerClosed += new Player.DelegateStopped(OnPlayerClosed);
                _playerOne.PlayerStopped += new Player.DelegateStopped(OnPlayerStopped);
                _recorderOne.DataRecorded += new Recorder.DelegateDataRecorded(OnDataRecorded);
                _recorderOne.RecordingStopped += new Recorder.DelegateStopped(OnRecordingStopped);

                winmmInitializeDevices();
            }
            else
            {
                naudioInitializeDevices();
            }
        }

        /// <summary>
        /// Lists device names straight from the waveIn or waveOut caps. Clearing DataSource first
        /// drops the old binding before the new list is bound.
        /// </summary>
        public static void winmmFillDeviceComboBox(ComboBox comboBox, DataFlow dataFlow)
        {
            if (dataFlow == DataFlow.Capture)
            {
                comboBox.DataSource = null;
                comboBox.DataSource = winmmGetRecordingNames();
            }
            else if (dataFlow == DataFlow.Render)
            {
                comboBox.DataSource = null;
                comboBox.DataSource = winmmGetPlaybackNames();
            }            
        }

        /// <summary>
        /// Fills the device comboBox
        /// </summary>
        public static void FillDeviceComboBox(ComboBox comboBox, WinAudio.DataFlow dataFlow)
        {
            MMDevice dev;
            NAudio.CoreAudioApi.DataFlow nDataFlow;

            // Anything other than Capture, including All, maps to Render, and the playback device
            // becomes the one to preselect.
            if (dataFlow == WinAudio.DataFlow.Capture)
            {
                dev = _recDevice;
                nDataFlow = NAudio.CoreAudioApi.DataFlow.Capture;
            }
            else
            {
                dev = _playbackDevice;
                nDataFlow = NAudio.CoreAudioApi.DataFlow.Render;
            }

            // NAudio lists active endpoints from the shared enumerator and preselects the current
            // device. WinMM lists names only, with no preselection.
            if (_currentAudioType == AudioType.NAudio)
                naudioFillDeviceComboBox(comboBox, _devEnum, nDataFlow, DeviceState.Active, dev);
            else
                winmmFillDeviceComboBox(comboBox, dataFlow);
        }

        /// <summary>
        /// The MMDevice objects themselves are added as items, so the selected item is an MMDevice.
        /// </summary>
        private static void naudioFillDeviceComboBox(ComboBox comboBox, MMDeviceEnumerator devEnum, NAudio.CoreAudioApi.DataFlow eDataFlow, DeviceState eDeviceState, MMDevice defaultDevice)
        {
            try
            {
                int itemIndex = -1;
                int selectedIndex = -1;
                comboBox.Items.Clear();
                MMDeviceCollection devices = devEnum.EnumerateAudioEndPoints(eDataFlow, eDeviceState);

                if (devices.Count > 0)
                {
                    for (int n = 0; n < devices.Count; n++)
                    {
                        MMDevice device = devices[n];

                        itemIndex = comboBox.Items.Add(device);

                        // Matched by endpoint ID. If no endpoint matches, SelectedIndex is left
                        // unchanged.
                        if (device.ID == defaultDevice.ID)
                            selectedIndex = itemIndex;        // Set the selected index to the default index
                    }

                    if (selectedIndex != -1)
                        comboBox.SelectedIndex = selectedIndex;
                }
                else
                {
                    // With no active endpoint, the wizard's Next button is disabled so the user
                    // cannot move on without a device.
                    _logWriter.WriteToLog("WinAudio.FillDeviceComboBox - There are no devices");
                    _AudioURT.WizardBtnNextEnable(false);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown in a message box rather than thrown, so the wizard
                // page keeps running.
                _logWriter.WriteToLog("FillDeviceComboBox exception: " + ex.Message);
                MessageBox.Show(ex.Message);
            }
        }

        //===============================================================

        public static void winmmInitializeDevices()
        {
            uint vol = 0;
            Win32.waveOutGetVolume(IntPtr.Zero, out vol);
            // The low word of the waveOut volume runs 0..65535 and is scaled to 0..100; for
            // example 0xFFFF gives 100 and 32768 gives 50. Master and fine volume always get the
            // same value here.
            _masterVol = (int)((vol & 0xFFFF) * 100 / 0xFFFF);
            _fineVol = (int)((vol & 0xFFFF) * 100 / 0xFFFF);
        }

        /// <summary>
        /// Returns the index of the first waveIn device whose caps name equals name exactly.
        /// Devices whose caps query fails are skipped, and no match gives WAVE_MAPPER.
        /// </summary>
        public static int GetWaveInDeviceIdByName(string name)
        {
            uint devCount = Win32.waveInGetNumDevs();
            Win32.WAVEINCAPS wic = new Win32.WAVEINCAPS();
            for (int i = 0; i < devCount; i++)
            {
                if (Win32.waveInGetDevCaps(i, ref wic, Marshal.SizeOf(typeof(Win32.WAVEINCAPS))) == Win32.MMSYSERR_NOERROR)
                {
                    if (wic.szPname == name)
                        return i;
                }
            }
            return Win32.WAVE_MAPPER;
        }
        
        /// <summary>
        /// Same search over waveOut devices, with the same WAVE_MAPPER fallback.
        /// </summary>
        public static int GetWaveOutDeviceIdByName(string name)
        {
            uint devCount = Win32.waveOutGetNumDevs();
            Win32.WAVEOUTCAPS woc = new Win32.WAVEOUTCAPS();
            for (int i = 0; i < devCount; i++)
            {
                if (Win32.waveOutGetDevCaps(i, ref woc, Marshal.SizeOf(typeof(Win32.WAVEOUTCAPS))) == Win32.MMSYSERR_NOERROR)
                {
                    if (woc.szPname == name)
                        return i;
                }
            }
            return Win32.WAVE_MAPPER;
        }

        /// <summary>
        /// Names are added in device order, but failed caps queries are skipped. A list index
        /// therefore equals the device ID only when every query succeeds.
        /// </summary>
        public static List<string> winmmGetPlaybackNames()
        {
            List<string> names = new List<string>();
            Win32.WAVEOUTCAPS woc = new Win32.WAVEOUTCAPS();
            uint devCount = Win32.waveOutGetNumDevs();
            for (int i = 0; i < devCount; i++)
            {
                if (Win32.waveOutGetDevCaps(i, ref woc, Marshal.SizeOf(typeof(Win32.WAVEOUTCAPS))) == Win32.MMSYSERR_NOERROR)
                {
                    names.Add(woc.szPname);
                }
            }
            return names;
        }

        public static List<string> winmmGetRecordingNames()
        {
            List<string> names = new List<string>();
            Win32.WAVEINCAPS wic = new Win32.WAVEINCAPS();
            uint devCount = Win32.waveInGetNumDevs();
            for (int i = 0; i < devCount; i++)
            {
                if (Win32.waveInGetDevCaps(i, ref wic, Marshal.SizeOf(typeof(Win32.WAVEINCAPS))) == Win32.MMSYSERR_NOERROR)
                {
                    names.Add(wic.szPname);
                }
            }
            return names;
        }

        /// <summary>
        /// Picks a capture buffer size from the sample rate; later thresholds override earlier
        /// ones. For example, 5000–7999 gives 512, 8000 and 11025 give 1024, 44100 gives 4096,
        /// 96000 gives 8192, and anything below 5000 keeps 2048.
        /// </summary>
        private static int winmmGetBufferSizeBySamplesPerSecond(int samplesPerSecond)
        {
            int buffersize = 2048;
            if (samplesPerSecond >= 5000)
                buffersize = 512;

            if (samplesPerSecond >= 8000)
                buffersize = 1024;

            if (samplesPerSecond >= 11025)
                buffersize = 1024;

            if (samplesPerSecond >= 22050)
                buffersize = 2048;

            if (samplesPerSecond >= 44100)
                buffersize = 4096;

            if (samplesPerSecond >= 96000)
                buffersize = 8192;

            return buffersize;
        }

        public static void winmmStartRecord()
        {
            try
            {
                _logWriter.WriteToLog("WinAudio - winmmStartRecord");

                // Starts only when the recorder is idle, so a repeated call while recording is
                // ignored.
                if (_recorderOne.Started == false)
                {
                    _logWriter.WriteToLog("WinAudio - winmmStartRecord - _recorderOne.Started == false");

                    // OnRecordingStopped reads these statics again for the WAV header, so they
                    // must match what Recorder.Start receives here: 8000 Hz, 8-bit, 2 channels.
                    _samplesPerSecond = 8000;
                    _bitsPerSample = 8;
                   int channels = 2;

                   // The capture device is chosen by the name selected in the form's recording
                   // combo box.
                   string deviceName = _AudioURT.GetComboRecDeviceSelText();
                   // At 8000 Hz this gives 1024.
                   int bufferSize = winmmGetBufferSizeBySamplesPerSecond(_samplesPerSecond);

                   _recorderOne.Start(deviceName, _samplesPerSecond, _bitsPerSample, channels, 8, bufferSize);
                }

                _logWriter.WriteToLog("WinAudio - winmmStartRecord - ends");
            }
            catch (Exception ex)
            {
                _logWriter.WriteToLog("WinAudio - winmmStartRecord - exception: " + ex.Message);
                // StartRecording set the flag before the recorder failed to start.
                _isRecording = false;
            }


        }

        public static void winmmStopRecord()
        {
            try
            {
                _logWriter.WriteToLog("WinAudio - winmmStopRecord");

                if (_recorderOne.Started == true)
                {
                    _logWriter.WriteToLog("WinAudio - winmmStopRecord - _recorderOne.Stop");

                    _recorderOne.Stop();
                }
            }
            catch (Exception ex)
            {
                _logWriter.WriteToLog("WinAudio - winmmStopRecord - exception: " + ex.Message);
            }
            finally
            {
                // Cleared even if Stop throws, so a failed stop does not leave the flag set.
                _isRecording = false;
            }

        }

        public static void SetOutVolume(float value)
        {
            // controlVol between 0.0 and 10.0
            uint val = (uint)(65535f * value / 10f) & 0xFFFF;
            // waveOutSetVolume reads the low word as left and the high word as right, so both get
            // the same level. For example, 5.0 gives 32767, packed as 0x7FFF7FFF; the mask keeps
            // only the low 16 bits.
            uint dwVolume = val | (val << 16);
            Win32.waveOutSetVolume(IntPtr.Zero, dwVolume);
        }

        public static void SetInVolume(float value)
        {
            // controlVol between 0.0 and 10.0
            uint val = (uint)(65535f * value / 10f) & 0xFFFF;
            uint dwVolume = val | (val << 16);
        }

        //===============================================================

        #region winmmPlayer

        private static void OnPlayerClosed()
        {
        }

        private static void OnPlayerStopped()
        {
        }

        #endregion

        //===============================================================

        #region winmmRecord

        private static void OnDataRecorded(byte[] data)
        {
            try
            {
                _logWriter.WriteToLog("WinAudio - OnDataRecorded - data length: " + data.Length.ToString());

                // Chunks are appended in the order the Recorder delivers them.
                RecordedBytes.AddRange(data);
            }
            catch (Exception ex)
            {
                _logWriter.WriteToLog("WinAudio - OnDataRecorded - exception: " + ex.Message);
            }
        }

        private static void OnRecordingStopped()
        {
            try
            {
                string filename = Path.Combine(OutputFolder, OutputFilenameRecording);

                _logWriter.WriteToLog("WinAudio - OnRecordingStopped - fileName: " + filename + " - RecordedBytes.Count: " + RecordedBytes.Count.ToString());

                // A file is written only when something was captured; an empty recording goes
                // straight to notifying the form.
                if (filename.Length > 0 && RecordedBytes.Count > 0)
                {
                    _logWriter.WriteToLog("WinAudio - OnRecordingStopped - WaveFile.Create - _samplesPerSecond: " + _samplesPerSecond.ToString()
                                        + " - _bitsPerSample: " + _bitsPerSample.ToString() + " - _channels: " + _channels.ToString());

                    // The header uses the rate and bit depth set by winmmStartRecord. For example,
                    // 8000 Hz at 8-bit with 2 channels is 16000 bytes of data per second.
                    WaveFile.Create(filename, (uint)_samplesPerSecond, (short)_bitsPerSample, (short)_channels,
                        RecordedBytes.ToArray());

                    // Cleared after writing so the next recording starts empty.
                    RecordedBytes.Clear();
                }

                // The form is notified with null sender and arguments, so its handler cannot rely
                // on them.
                _AudioURT.OnWmmRecordingStopped(null, null);
            }

            catch (Exception ex)
            {
                _logWriter.WriteToLog("WinAudio - OnRecordingStopped - exception: " + ex.Message);
                RecordedBytes.Clear();
                // The form is told even when the file could not be written.
                _AudioURT.OnWmmRecordingStopped(null, null);
            }
            finally
            {
                // Cleared only after the form's handler returns, so IsRecording still reads true
                // inside that handler.
                _isRecording = false;
            }
        }

        #endregion
        
        //===============================================================

        #region WinMM Load and Save WAVE file

        private static void winmmDelPlaybackFilename()
        {
            try
            {
                // Errors are ignored, so a failed delete leaves the temp copy in place without
                // reaching StopSound's catch.
                File.Delete(winmmGetPlayTempFilename());
            }
            catch (Exception)
            {
            }
        }

        private static string winmmGetPlayTempFilename()
        {
            string tempFolder = Path.GetTempPath();
            // Same fixed name as _outputFilename, so repeated plays overwrite one temp file.
            string tempFileName = "AudioURT.wav";

            return Path.Combine(tempFolder, tempFileName);
        }

        private static string winmmCreatePlaybackFilename()
        {
            try
            {
                // FileMode.Create truncates any earlier copy.
                FileStream fs = new FileStream(winmmGetPlayTempFilename(), FileMode.Create);

                // The shared resource stream may have been read before, so it is rewound to copy
                // from the start.
                _defaultStream.Position = 0;

                byte[] buffer = new byte[_defaultStream.Length + 1];
                _defaultStream.Read(buffer, 0, (int)_defaultStream.Length);

                fs.Write(buffer, 0, (int)_defaultStream.Length);
                fs.Flush();
                fs.Close();

                return winmmGetPlayTempFilename();
            }
            catch (Exception ex)
            {
                // On failure the cause is logged and an empty path is returned, and PlayFile
                // receives it.
                _logWriter.WriteToLog("WinAudio - winmmCreatePlaybackFilename - exception: " + ex.Message);
                return "";
            }
        }

        #endregion

        //===============================================================
        #region NAudio

        private static void AudioEndpointVolume_OnVolumeNotification(AudioVolumeNotificationData data)
        {
            // Volume changes on the default playback endpoint are forwarded unchanged to the form,
            // which handles the UI update.
            _AudioURT.AudioEndpointVolume_OnVolumeNotification(data);
        }

        private static void RecEndpointVolume_OnVolumeNotification(AudioVolumeNotificationData data)
        {
            _AudioURT.RecEndpointVolume_OnVolumeNotification(data);
        }

        /// <summary>
        /// Takes the default Multimedia-role endpoints as the initial devices and records their
        /// current levels before subscribing to changes.
        /// </summary>
        private static void naudioInitializeDevices()
        {
            _logWriter.WriteToLog("WinAudio.InitializeDevices - Device Enumerator");
            // Create Device Enumerator Class to retrieve the different endpoints that exist on this device
            _devEnum = new MMDeviceEnumerator();

            _logWriter.WriteToLog("WizardPageSelectDevice_ShowFromNext - EndPoints");

            // Get Default Endpoints for Render and Capture
            _playbackDevice = _devEnum.GetDefaultAudioEndpoint(NAudio.CoreAudioApi.DataFlow.Render, Role.Multimedia);

            // The scalar runs 0.0–1.0 and the cast truncates, so 0.756 gives 75.
            _masterVol = (int)(_playbackDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100);

            _playbackDevice.AudioEndpointVolume.OnVolumeNotification +=
                 new AudioEndpointVolumeNotificationDelegate(AudioEndpointVolume_OnVolumeNotification);

            _recDevice = _devEnum.GetDefaultAudioEndpoint(NAudio.CoreAudioApi.DataFlow.Capture, Role.Multimedia);
            // Here _fineVol holds the capture endpoint level, unlike the WinMM path, where it
            // repeats the playback level.
            _fineVol = (int)(_recDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100);
            _recDevice.AudioEndpointVolume.OnVolumeNotification +=
                new AudioEndpointVolumeNotificationDelegate(RecEndpointVolume_OnVolumeNotification);
        }

        public static void StartRecording()
        {
            if (_currentAudioType == AudioType.WinMM)
            {
                // Set before winmmStartRecord, which clears it again if starting fails.
                _isRecording = true;

                winmmStartRecord();
            }
            else
            {
                // A second call while _waveIn exists does nothing; Cleanup must run before another
                // recording can start.
                if (_waveIn == null)
                {
                    _waveIn = new WaveIn();

                    // 8000 Hz, one channel. NAudio's two-argument WaveFormat is 16-bit PCM, so the
                    // file grows by 16000 bytes per second.
                    _waveIn.WaveFormat = new WaveFormat(8000, 1);

                    // The writer is opened before capture starts, so the first data chunk has a
                    // file to go to; an earlier recording with this name is overwritten.
                    _writer = new WaveFileWriter(Path.Combine(OutputFolder, OutputFilenameRecording),
                        _waveIn.WaveFormat);

                    // Both handlers only forward to the form, which decides what to do with data
                    // and stop events.
                    _waveIn.DataAvailable += OnDataAvailable;
                    _waveIn.RecordingStopped += OnRecordingStopped;

                    _isRecording = true;

                    _waveIn.StartRecording();
                }
            }
        }

        /// <summary>
        /// Disposes the capture device and closes the writer, which completes the WAV header, then
        /// clears the flag. Until this runs, StartRecording will not start again.
        /// </summary>
        public static void naudioOnRecordingStopped()
        {
            Cleanup();

            _isRecording = false;
        }

        private static void OnRecordingStopped(object sender, StoppedEventArgs e)
        {
            _AudioURT.OnRecordingStopped(sender, e);
        }

        private static void Cleanup()
        {
            // Either object may already be null. Each is released at most once and then nulled, so
            // a later call does nothing.
            if (_waveIn != null)
            {
                _waveIn.Dispose();
                _waveIn = null;
            }
            if (_writer != null)
            {
                _writer.Close();
                _writer = null;
            }
        }

        /// <summary>
        /// Appends bytesRecorded bytes and returns the whole seconds written so far: at 16000 bytes
        /// per second, 40000 bytes gives 2. Valid only while the writer is open, between
        /// StartRecording and Cleanup.
        /// </summary>
        public static int OnDataAvailable(byte[] buffer, int bytesRecorded)
        {
            _writer.Write(buffer, 0, bytesRecorded);
            return (int)(_writer.Length / _writer.WaveFormat.AverageBytesPerSecond);
        }


        private static void OnDataAvailable(object sender, WaveInEventArgs e)
        {
            _AudioURT.OnDataAvailable(sender, e);
        }

        public static void StopRecording()
        {
            try
            {
                if (_currentAudioType == AudioType.WinMM)
                {
                    winmmStopRecord();
                }
                else if (_waveIn != null)
                {
                    // Only requests the stop; the writer stays open until naudioOnRecordingStopped
                    // runs Cleanup.
                    _waveIn.StopRecording();
                }

            }
            catch (Exception ex)
            {
                _logWriter.WriteToLog("StopRecording exception: " + ex.Message);
            }
        }


        #endregion

        #region PLAY

        /// <summary>
        /// Plays the embedded confirmation sound in a loop with either backend.
        /// </summary>
        public static void PlaySound()
        {
            try
            {
                // Set before the attempt and cleared only by StopSound.
                _playingSound = true;

                if (_currentAudioType ==  AudioType.WinMM)
                {
                    // WinMM plays from a file, so the resource is first copied to the temp file.
                    // Playback uses the device selected in the form.
                    _playerOne.PlayFile(winmmCreatePlaybackFilename(), _AudioURT.GetPlayDevSelected(), true);
                }
                else
                    PlaySound("", true);
                
            }
            catch (Exception ex)
            {
                _logWriter.WriteToLog("PlaySound exception: " + ex.Message);
            }
        }

        /// <summary>
        /// WinMM stops and closes the player and deletes the temp copy; NAudio stops the current
        /// SoundPlayer.
        /// </summary>
        public static void StopSound()
        {
            try
            {
                if (_currentAudioType == AudioType.WinMM)
                {
                    _playerOne.Stop();
                    _playerOne.Close();

                    winmmDelPlaybackFilename();
                }
                else
                    _soundPlayer.Stop();
            }
            catch (Exception ex)
            {
                _logWriter.WriteToLog("StopSound exception: " + ex.Message);
            }
            finally
            {
                // Cleared even if stopping fails.
                _playingSound = false;
            }
        }

        public static void PlaySound(string wavFileName, bool playLooping)
        {
            try
            {
                if (_currentAudioType == AudioType.WinMM)
                {
                    _logWriter.WriteToLog("WinAudio - PlaySound WinMM");
                    _playerOne.PlayFile(wavFileName, _AudioURT.GetPlayDevSelected(), playLooping);
                }
                else
                {
                    // Rebuilds the SoundPlayer and reopens the resource stream at its start on
                    // every NAudio play.
                    LoadWavFile();

                   // An empty name selects the embedded sound. Otherwise the file is loaded
                   // synchronously, so a bad path throws here and is reported by the catch.
                   if (string.IsNullOrEmpty(wavFileName))
                    {
                        _soundPlayer.Stream = _defaultStream;
                    }
                    else
                    {
                        _soundPlayer.SoundLocation = wavFileName;
                        _soundPlayer.Load();
                    }
                        
                   // Looping continues until StopSound; Play returns at once and plays the sound
                   // once.
                   if (playLooping)
                    {
                        _soundPlayer.PlayLooping();
                    }
                    else
                    {
                        _soundPlayer.Play();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown in a message box instead of propagating.
                _logWriter.WriteToLog("PlaySound exception: " + ex.Message);
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region Stream

        public static bool CheckSilence(string wavFileName)
        {
            bool atLowerThreshold = true;

            return atLowerThreshold;
        }


        private static void LoadWavFile()
        {
            try
            {
                _logWriter.WriteToLog("WinAudio - LoadWavFile");

                // GetManifestResourceStream returns null when the name is not found.
                // winmmCreatePlaybackFilename would then fail and return an empty path.
                _defaultStream =
                Assembly.GetExecutingAssembly().GetManifestResourceStream("AudioURT.WinAudio.mid_confirm.wav");

                // Recordings are written under the current user's temp folder.
                _outputFolder = Path.GetTempPath();
                
                _outputFilename = "AudioURT.wav";

                // Initialize SoundPlayer
                _soundPlayer = new System.Media.SoundPlayer();

            }
            catch (Exception ex)
            {
                _logWriter.WriteToLog("WinAudio - LoadWavFile exception: " + ex.Message);
            }
        }

        #endregion

    }

    #endregion
}
