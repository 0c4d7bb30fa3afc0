// Stand-in for NAudio's WaveIn, the Windows microphone: it hears the 16-bit PCM WAV file that the
// host description's audio "microphone" names, in real time, a buffer about every 100 ms, then
// silence after its end. As WaveIn's window callback does, it raises its events on the thread that
// started the recording when that thread has a message loop.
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
            SynchronizationContext context = SynchronizationContext.Current;
            _recording = true;
            new Thread(() => Record(heard, context)) { IsBackground = true }.Start();
        }

        private void Record(byte[] heard, SynchronizationContext context)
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
                Raise(context, () => DataAvailable?.Invoke(this, new WaveInEventArgs(buffer, chunk)));
            }
            Raise(context, () => RecordingStopped?.Invoke(this, new StoppedEventArgs()));
        }

        private static void Raise(SynchronizationContext context, Action raise)
        {
            if (context == null)
                raise();
            else
                context.Post(state => raise(), null);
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
