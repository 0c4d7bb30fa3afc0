/*
 * Captures PCM through the waveIn functions of winmm.dll using a ring of buffers. Start opens the
 * device in the requested format, allocates bufferCount headers with data blocks of bufferSize
 * bytes, queues them all and starts capture. Each time the device fills one, it calls OnWaveIn on
 * a thread of the audio system, which copies the bytes out, raises DataRecorded and requeues the
 * same buffer while Started is true. Stop clears Started first so buffers handed back by the reset
 * are not requeued, then frees every buffer and closes the device.
 */
using System;
using System.Runtime.InteropServices;

namespace AudioURT
{
    /// <summary>
    /// Records PCM from a named waveIn device (Windows XP) and hands each filled buffer on.
    /// </summary>
    public class Recorder
    {
        public delegate void DelegateStopped();
        public delegate void DelegateDataRecorded(byte[] data);

        public event DelegateDataRecorded DataRecorded;
        public event DelegateStopped RecordingStopped;

        /// <summary>
        /// Shared by every Recorder; while it is null nothing is logged.
        /// </summary>
        public static LogWriter LogWriter { get; set; }

        private static readonly int HeaderSize = Marshal.SizeOf(typeof(Win32.WAVEHDR));
        // Kept in a field so the callback is not collected while the device uses it.
        private readonly Win32.WaveDelegate _callback;
        private IntPtr _waveIn;
        private IntPtr[] _headers = new IntPtr[0];

        public Recorder()
        {
            _callback = OnWaveIn;
        }

        public bool Started { get; private set; }

        /// <summary>
        /// bufferSize sets how much audio each DataRecorded carries. At 8000 samples per second, 16
        /// bits and one channel the device takes 16000 bytes a second, so 1600 bytes hold 100 ms.
        /// Several buffers stay queued so capture goes on while one is being handed on.
        /// </summary>
        public void Start(string deviceName, int samplesPerSecond, int bitsPerSample, int channels, int bufferCount, int bufferSize)
        {
            Win32.WAVEFORMATEX format = Win32.PcmFormat(samplesPerSecond, bitsPerSample, channels);
            int result = Win32.waveInOpen(out _waveIn, WinAudio.GetWaveInDeviceIdByName(deviceName), ref format,
                _callback, IntPtr.Zero, Win32.CALLBACK_FUNCTION);
            // On failure no buffers have been allocated yet.
            if (result != Win32.MMSYSERR_NOERROR)
                throw new Exception("waveInOpen failed: " + result);

            // Only the header pointers are kept; Stop reads each data pointer back from its
            // header.
            _headers = new IntPtr[bufferCount];
            for (int i = 0; i < bufferCount; i++)
            {
                // dwBytesRecorded starts at zero; the device fills it in when it returns the
                // buffer.
                Win32.WAVEHDR header = new Win32.WAVEHDR { lpData = Marshal.AllocHGlobal(bufferSize), dwBufferLength = bufferSize };
                _headers[i] = Marshal.AllocHGlobal(HeaderSize);
                Marshal.StructureToPtr(header, _headers[i], false);
                // Each header is prepared before it is queued and must be unprepared before its
                // memory is freed.
                Win32.waveInPrepareHeader(_waveIn, _headers[i], HeaderSize);
                Win32.waveInAddBuffer(_waveIn, _headers[i], HeaderSize);
            }
            // Started is set before capture begins, so the first buffers the callback receives are
            // requeued.
            Started = true;
            Win32.waveInStart(_waveIn);
            if (LogWriter != null)
                LogWriter.WriteToLog("Recorder - Start on " + deviceName);
        }

        public void Stop()
        {
            Started = false;
            // Reset hands the buffers back through the callback, which no longer requeues them.
            Win32.waveInReset(_waveIn);
            foreach (IntPtr pointer in _headers)
            {
                // Unpreparing comes before freeing, and the data pointer is read back from the
                // unmanaged header because no other copy of it is kept.
                Win32.waveInUnprepareHeader(_waveIn, pointer, HeaderSize);
                Win32.WAVEHDR header = (Win32.WAVEHDR)Marshal.PtrToStructure(pointer, typeof(Win32.WAVEHDR));
                Marshal.FreeHGlobal(header.lpData);
                Marshal.FreeHGlobal(pointer);
            }
            // An empty array makes a later Stop loop over nothing.
            _headers = new IntPtr[0];
            Win32.waveInClose(_waveIn);
            _waveIn = IntPtr.Zero;
            RecordingStopped?.Invoke();
        }

        /// <summary>
        /// Runs on a thread of the audio system, and DataRecorded handlers run there too, so they
        /// must marshal to the UI thread to touch controls. The buffer is requeued only after they
        /// return, so a slow handler holds that buffer back.
        /// </summary>
        private void OnWaveIn(IntPtr hdrvr, int uMsg, IntPtr dwUser, IntPtr wavhdr, IntPtr dwParam2)
        {
            if (uMsg != Win32.MM_WIM_DATA)
                return;
            // Read back from unmanaged memory because the device wrote dwBytesRecorded there.
            Win32.WAVEHDR header = (Win32.WAVEHDR)Marshal.PtrToStructure(wavhdr, typeof(Win32.WAVEHDR));
            // Copied out because the same buffer is queued again and overwritten.
            byte[] data = new byte[header.dwBytesRecorded];
            Marshal.Copy(header.lpData, data, 0, data.Length);
            // Buffers returned by the reset in Stop may be partly filled or empty; empty ones
            // raise no event.
            if (data.Length > 0)
                DataRecorded?.Invoke(data);
            // Once Stop has cleared Started, returned buffers stay with the program so Stop can
            // free them.
            if (Started)
                Win32.waveInAddBuffer(_waveIn, wavhdr, HeaderSize);
        }
    }
}
