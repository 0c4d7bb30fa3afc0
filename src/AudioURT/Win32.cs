/*
 * Declares the waveform audio functions of winmm.dll and the native structures they take, each
 * laid out sequentially so the marshaller passes fields in native order. Every buffer goes through
 * the same cycle. The header is prepared, queued with waveOutWrite or waveInAddBuffer, and
 * returned through the WaveDelegate callback. A reset reclaims any buffers still queued, and each
 * header is unprepared before its memory is freed and the device closed. The int results of the
 * open, prepare, write and reset calls are MMRESULT codes, where MMSYSERR_NOERROR means success;
 * PcmFormat fills the format both open calls take.
 */
using System;
using System.Runtime.InteropServices;

namespace AudioURT
{
    /// <summary>
    /// winmm.dll waveform audio calls used by WinAudio, Player and Recorder on Windows XP.
    /// </summary>
    public static class Win32
    {
        public const int MMSYSERR_NOERROR = 0;
        public const int WAVE_MAPPER = -1;
        /// <summary>
        /// With this flag the open functions treat dwCallback as a function pointer, which the
        /// marshaller builds from the delegate; that delegate must stay referenced while the device
        /// is open.
        /// </summary>
        public const int CALLBACK_FUNCTION = 0x00030000;
        /// <summary>
        /// Sent to a waveOut callback when a buffer has finished playing or was handed back by a
        /// reset; wavhdr is then that header.
        /// </summary>
        public const int MM_WOM_DONE = 0x3BD;
        /// <summary>
        /// Sent to a waveIn callback when a buffer is full or handed back by a reset; its
        /// dwBytesRecorded says how much it holds.
        /// </summary>
        public const int MM_WIM_DATA = 0x3C0;
        /// <summary>
        /// Set together on one header, these make that buffer repeat dwLoops times.
        /// </summary>
        public const int WHDR_BEGINLOOP = 0x04;
        public const int WHDR_ENDLOOP = 0x08;

        /// <summary>
        /// Matches waveOutProc and waveInProc: device handle, message, the dwInstance given at
        /// open, then two message parameters, the first being the header for done and data
        /// messages.
        /// </summary>
        public delegate void WaveDelegate(IntPtr hdrvr, int uMsg, IntPtr dwUser, IntPtr wavhdr, IntPtr dwParam2);

        [StructLayout(LayoutKind.Sequential)]
        public struct WAVEFORMATEX
        {
            /// <summary>
            /// wFormatTag 1 is PCM; cbSize 0 means no extra format bytes follow.
            /// </summary>
            public short wFormatTag;
            public short nChannels;
            public int nSamplesPerSec;
            public int nAvgBytesPerSec;
            public short nBlockAlign;
            public short wBitsPerSample;
            public short cbSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WAVEHDR
        {
            public IntPtr lpData;
            public int dwBufferLength;
            /// <summary>
            /// Written by the driver into the unmanaged header of an input buffer, so callers must
            /// read the header back from memory to see it.
            /// </summary>
            public int dwBytesRecorded;
            public IntPtr dwUser;
            /// <summary>
            /// The driver also updates the flags in the unmanaged header, so the managed copy given
            /// to StructureToPtr goes stale once queued.
            /// </summary>
            public int dwFlags;
            public int dwLoops;
            public IntPtr lpNext;
            public IntPtr reserved;
        }

        /// <summary>
        /// CharSet.Auto, matching the caps imports, selects the wide-character function and a
        /// 32-character UTF-16 szPname on Windows NT.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct WAVEOUTCAPS
        {
            public short wMid;
            public short wPid;
            public int vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szPname;
            public int dwFormats;
            public short wChannels;
            public short wReserved1;
            public int dwSupport;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct WAVEINCAPS
        {
            public short wMid;
            public short wPid;
            public int vDriverVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szPname;
            public int dwFormats;
            public short wChannels;
            public short wReserved1;
        }

        /// <summary>
        /// Device ids for the open and caps calls run from 0 to this count minus one; WAVE_MAPPER
        /// picks the default device.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern uint waveOutGetNumDevs();
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        public static extern int waveOutGetDevCaps(int uDeviceID, ref WAVEOUTCAPS pwoc, int cbwoc);
        [DllImport("winmm.dll")]
        public static extern int waveOutGetVolume(IntPtr hwo, out uint dwVolume);
        [DllImport("winmm.dll")]
        public static extern int waveOutSetVolume(IntPtr hwo, uint dwVolume);
        [DllImport("winmm.dll")]
        public static extern int waveOutOpen(out IntPtr hWaveOut, int uDeviceID, ref WAVEFORMATEX lpFormat, WaveDelegate dwCallback, IntPtr dwInstance, int dwFlags);
        [DllImport("winmm.dll")]
        public static extern int waveOutPrepareHeader(IntPtr hWaveOut, IntPtr lpWaveOutHdr, int uSize);
        /// <summary>
        /// Fails while the buffer is still queued, which is why callers reset before unpreparing.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int waveOutUnprepareHeader(IntPtr hWaveOut, IntPtr lpWaveOutHdr, int uSize);
        [DllImport("winmm.dll")]
        public static extern int waveOutWrite(IntPtr hWaveOut, IntPtr lpWaveOutHdr, int uSize);
        /// <summary>
        /// Stops playback and returns every queued buffer, marked done, through the callback.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int waveOutReset(IntPtr hWaveOut);
        [DllImport("winmm.dll")]
        public static extern int waveOutClose(IntPtr hWaveOut);

        [DllImport("winmm.dll")]
        public static extern uint waveInGetNumDevs();
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        public static extern int waveInGetDevCaps(int uDeviceID, ref WAVEINCAPS pwic, int cbwic);
        [DllImport("winmm.dll")]
        public static extern int waveInOpen(out IntPtr phwi, int uDeviceID, ref WAVEFORMATEX lpFormat, WaveDelegate dwCallback, IntPtr dwInstance, int dwFlags);
        [DllImport("winmm.dll")]
        public static extern int waveInPrepareHeader(IntPtr hWaveIn, IntPtr lpWaveInHdr, int uSize);
        [DllImport("winmm.dll")]
        public static extern int waveInUnprepareHeader(IntPtr hWaveIn, IntPtr lpWaveInHdr, int uSize);
        [DllImport("winmm.dll")]
        public static extern int waveInAddBuffer(IntPtr hWaveIn, IntPtr lpWaveInHdr, int uSize);
        [DllImport("winmm.dll")]
        public static extern int waveInStart(IntPtr hWaveIn);
        /// <summary>
        /// Stops capture and returns every queued buffer through the callback.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int waveInReset(IntPtr hWaveIn);
        [DllImport("winmm.dll")]
        public static extern int waveInClose(IntPtr hWaveIn);

        /// <summary>
        /// Builds the PCM format that waveInOpen and waveOutOpen take.
        /// </summary>
        public static WAVEFORMATEX PcmFormat(int samplesPerSecond, int bitsPerSample, int channels)
        {
            // cbSize stays 0 from the default struct.
            WAVEFORMATEX format = new WAVEFORMATEX();
            format.wFormatTag = 1;
            format.nChannels = (short)channels;
            format.nSamplesPerSec = samplesPerSecond;
            format.wBitsPerSample = (short)bitsPerSample;
            // 2 channels of 16 bits give a block of 4 bytes, and at 44100 samples per second
            // nAvgBytesPerSec becomes 176400.
            format.nBlockAlign = (short)(channels * bitsPerSample / 8);
            format.nAvgBytesPerSec = samplesPerSecond * format.nBlockAlign;
            return format;
        }
    }
}
