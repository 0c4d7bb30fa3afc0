// Stand-in for NAudio's WaveIn, the Windows microphone: it hears the 16-bit PCM WAV file that the
// host description's audio "microphone" names, in real time, about every 100 ms on another thread,
// then silence after its end.
using System;
using System.Threading;
using HostStandIn;

namespace NAudio.Wave
{
    public class WaveIn : IDisposable
    {
        private volatile bool _recording;

        public WaveFormat WaveFormat { get; set; } = new WaveFormat(8000, 16, 1);

        public event EventHandler<WaveInEventArgs> DataAvailable;
        public event EventHandler<StoppedEventArgs> RecordingStopped;

        public void StartRecording()
        {
            byte[] heard = new byte[0];
            string microphone = (string)HostDescription.Read()["audio"]?["microphone"];
            if (microphone != null)
            {
                using (WaveFileReader reader = new WaveFileReader(HostDescription.Resolve(microphone)))
                {
                    heard = new byte[reader.Length];
                    reader.Read(heard, 0, heard.Length);
                }
            }
            _recording = true;
            new Thread(() => Record(heard)) { IsBackground = true }.Start();
        }

        private void Record(byte[] heard)
        {
            int chunk = WaveFormat.AverageBytesPerSecond / 10;
            for (int position = 0; ; position += chunk)
            {
                Thread.Sleep(100);
                if (!_recording)
                    break;
                byte[] buffer = new byte[chunk];
                if (position < heard.Length)
                    Array.Copy(heard, position, buffer, 0, Math.Min(chunk, heard.Length - position));
                DataAvailable?.Invoke(this, new WaveInEventArgs(buffer, chunk));
            }
            RecordingStopped?.Invoke(this, new StoppedEventArgs());
        }

        public void StopRecording()
        {
            _recording = false;
        }

        public void Dispose()
        {
            _recording = false;
        }
    }
}
