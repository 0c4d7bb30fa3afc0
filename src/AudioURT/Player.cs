/*
 * Plays a WAV file through the waveOut functions of winmm.dll. PlayFile first closes any earlier
 * playback. It then reads the format and samples with ReadWave, opens the device in that format,
 * copies the samples and one WAVEHDR into unmanaged memory, and queues that single buffer, looped
 * on request. When the device hands the buffer back, it calls OnWaveOut on a thread of the audio
 * system, which raises PlayerStopped. The handle and both unmanaged blocks stay in fields between
 * calls: Stop only resets the device, and Close is the one place that releases them and raises
 * PlayerClosed.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace AudioURT
{
    /// <summary>
    /// Plays a PCM WAV file on a named waveOut device (Windows XP).
    /// </summary>
    public class Player
    {
        public delegate void DelegateStopped();

        public event DelegateStopped PlayerStopped;
        public event DelegateStopped PlayerClosed;

        /// <summary>
        /// Shared by every Player; while it is null nothing is logged.
        /// </summary>
        public static LogWriter LogWriter { get; set; }

        private static readonly int HeaderSize = Marshal.SizeOf(typeof(Win32.WAVEHDR));
        // Kept in a field so the callback is not collected while the device uses it.
        private readonly Win32.WaveDelegate _callback;
        /// <summary>
        /// Zero means no device is open; Stop and Close test this before touching the device.
        /// </summary>
        private IntPtr _waveOut;
        /// <summary>
        /// _header and _data are unmanaged blocks the device reads while playing, so they must
        /// outlive playback and are freed only in Close.
        /// </summary>
        private IntPtr _header;
        private IntPtr _data;

        public Player()
        {
            _callback = OnWaveOut;
        }

        public void PlayFile(string path, string deviceName, bool loop)
        {
            // A second PlayFile first releases the device and memory of the previous one, which
            // also raises PlayerClosed if a device was open.
            Close();
            Win32.WAVEFORMATEX format;
            byte[] samples = ReadWave(path, out format);
            // An unknown name gives -1, which is WAVE_MAPPER: the default device.
            int result = Win32.waveOutOpen(out _waveOut, WinAudio.GetWaveOutDeviceIdByName(deviceName), ref format,
                _callback, IntPtr.Zero, Win32.CALLBACK_FUNCTION);
            if (result != Win32.MMSYSERR_NOERROR)
            {
                // Only the handle needs clearing here: no memory has been allocated yet, so a
                // later Close returns early with nothing to free.
                _waveOut = IntPtr.Zero;
                throw new Exception("waveOutOpen failed: " + result);
            }

            // The device reads from this address while playing, so the samples are copied into
            // unmanaged memory that the garbage collector never moves.
            _data = Marshal.AllocHGlobal(samples.Length);
            Marshal.Copy(samples, 0, _data, samples.Length);
            Win32.WAVEHDR header = new Win32.WAVEHDR { lpData = _data, dwBufferLength = samples.Length };
            // Marking the one buffer as both start and end of a loop, with int.MaxValue loops,
            // makes it repeat until Stop or Close resets the device.
            if (loop)
            {
                header.dwFlags = Win32.WHDR_BEGINLOOP | Win32.WHDR_ENDLOOP;
                header.dwLoops = int.MaxValue;
            }
            _header = Marshal.AllocHGlobal(HeaderSize);
            Marshal.StructureToPtr(header, _header, false);
            // The header must be prepared before waveOutWrite queues it; the device then owns the
            // buffer until it reports it done.
            Win32.waveOutPrepareHeader(_waveOut, _header, HeaderSize);
            Win32.waveOutWrite(_waveOut, _header, HeaderSize);
            if (LogWriter != null)
                LogWriter.WriteToLog("Player - PlayFile " + path + " on " + deviceName);
        }

        /// <summary>
        /// Resetting hands back a buffer still playing, marked done, which raises PlayerStopped
        /// through OnWaveOut. The device stays open and the memory held, so Close is still needed.
        /// </summary>
        public void Stop()
        {
            if (_waveOut != IntPtr.Zero)
                Win32.waveOutReset(_waveOut);
        }

        /// <summary>
        /// Order matters: the reset returns the buffer so it can be unprepared, and the device is
        /// closed before the memory it read is freed. With the fields cleared, a second Close
        /// returns at once, so PlayerClosed is raised once per opened device.
        /// </summary>
        public void Close()
        {
            if (_waveOut == IntPtr.Zero)
                return;
            Win32.waveOutReset(_waveOut);
            Win32.waveOutUnprepareHeader(_waveOut, _header, HeaderSize);
            Win32.waveOutClose(_waveOut);
            Marshal.FreeHGlobal(_header);
            Marshal.FreeHGlobal(_data);
            _waveOut = _header = _data = IntPtr.Zero;
            PlayerClosed?.Invoke();
        }

        /// <summary>
        /// Runs on a thread of the audio system, not the UI thread, so PlayerStopped handlers that
        /// touch controls must marshal to it. Only the done message is acted on.
        /// </summary>
        private void OnWaveOut(IntPtr hdrvr, int uMsg, IntPtr dwUser, IntPtr wavhdr, IntPtr dwParam2)
        {
            if (uMsg == Win32.MM_WOM_DONE)
                PlayerStopped?.Invoke();
        }

        // Reads the format and the samples of a PCM WAV file, chunk by chunk.
        private static byte[] ReadWave(string path, out Win32.WAVEFORMATEX format)
        {
            // If no fmt chunk comes before the data chunk, the format is returned zeroed.
            format = new Win32.WAVEFORMATEX();
            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                // Skips the RIFF header: the "RIFF" tag, the file size and the "WAVE" tag, 4 bytes
                // each.
                reader.ReadBytes(12);
                while (true)
                {
                    string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    // A file that ends without a data chunk makes this ReadInt32 throw
                    // EndOfStreamException.
                    int size = reader.ReadInt32();
                    // Returns at the first data chunk, so any chunks after it are never read.
                    if (id == "data")
                        return reader.ReadBytes(size);
                    // RIFF chunks are padded to an even length, so a chunk of size 17 takes 18
                    // bytes before the next chunk header.
                    byte[] chunk = reader.ReadBytes(size + size % 2);
                    // In the fmt chunk, channels sit at offset 2, the sample rate at 4 and bits
                    // per sample at 14; a 16-bit stereo 44100 Hz file gives PcmFormat(44100, 16,
                    // 2). The file's own format tag is not read, so the format is always built as
                    // PCM.
                    if (id == "fmt ")
                        format = Win32.PcmFormat(BitConverter.ToInt32(chunk, 4), BitConverter.ToInt16(chunk, 14),
                            BitConverter.ToInt16(chunk, 2));
                }
            }
        }
    }
}
