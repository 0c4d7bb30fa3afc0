// Stand-in for NAudio's core audio devices (NAudio.CoreAudioApi), which need Windows' audio
// service: the endpoints are the host description's audio "playback" and "capture" names, the
// first of each being the default. Volumes live for the run and are shared by every MMDevice of
// an endpoint, and each change raises OnVolumeNotification on another thread, in order, as
// Windows does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using HostStandIn;
using Newtonsoft.Json.Linq;

namespace NAudio.CoreAudioApi
{
    public enum DataFlow { Render, Capture, All }

    [Flags]
    public enum DeviceState { Active = 1, Disabled = 2, NotPresent = 4, Unplugged = 8, All = 15 }

    public enum Role { Console, Multimedia, Communications }

    public delegate void AudioEndpointVolumeNotificationDelegate(AudioVolumeNotificationData data);

    public class MMDeviceEnumerator
    {
        public MMDeviceCollection EnumerateAudioEndPoints(DataFlow dataFlow, DeviceState dwStateMask)
        {
            // Every described endpoint is active.
            return new MMDeviceCollection((dwStateMask & DeviceState.Active) == 0 ? new List<MMDevice>() : Endpoints(dataFlow));
        }

        public MMDevice GetDefaultAudioEndpoint(DataFlow dataFlow, Role role)
        {
            // The Role argument is ignored, so the first described endpoint of the flow is the
            // default for every role. Windows can keep a separate default for console, multimedia
            // and communications.
            MMDevice device = Endpoints(dataFlow).FirstOrDefault();
            if (device == null)
                throw new COMException("Element not found.", unchecked((int)0x80070490));
            return device;
        }

        private static List<MMDevice> Endpoints(DataFlow dataFlow)
        {
            List<MMDevice> devices = new List<MMDevice>();
            JToken audio = HostDescription.Read()["audio"];
            foreach (DataFlow flow in new[] { DataFlow.Render, DataFlow.Capture })
            {
                JArray names = (JArray)audio?[flow == DataFlow.Render ? "playback" : "capture"];
                if (names != null && (dataFlow == flow || dataFlow == DataFlow.All))
                    devices.AddRange(names.Select(x => new MMDevice(flow + "/" + x, (string)x)));
            }
            return devices;
        }
    }

    public class MMDeviceCollection
    {
        private readonly List<MMDevice> _devices;

        internal MMDeviceCollection(List<MMDevice> devices)
        {
            _devices = devices;
        }

        public int Count
        {
            get { return _devices.Count; }
        }

        public MMDevice this[int index]
        {
            get { return _devices[index]; }
        }
    }

    public class MMDevice
    {
        private static readonly Dictionary<string, AudioEndpointVolume> Volumes = new Dictionary<string, AudioEndpointVolume>();

        internal MMDevice(string id, string friendlyName)
        {
            ID = id;
            FriendlyName = friendlyName;
        }

        public string ID { get; private set; }
        public string FriendlyName { get; private set; }

        public AudioEndpointVolume AudioEndpointVolume
        {
            get
            {
                lock (Volumes)
                {
                    if (!Volumes.ContainsKey(ID))
                        Volumes[ID] = new AudioEndpointVolume();
                    return Volumes[ID];
                }
            }
        }

        public override string ToString()
        {
            return FriendlyName;
        }
    }

    public class AudioEndpointVolume
    {
        private float _master = 0.5f;
        private Task _notified = Task.FromResult(0);

        internal AudioEndpointVolume()
        {
            Channels = new AudioEndpointVolumeChannels(this);
        }

        public event AudioEndpointVolumeNotificationDelegate OnVolumeNotification;

        public AudioEndpointVolumeChannels Channels { get; private set; }

        public float MasterVolumeLevelScalar
        {
            get { return _master; }
            set
            {
                // Any float is stored and announced here, unlike Windows, which rejects a level
                // outside 0 to 1 with E_INVALIDARG; the channel setter below does the same.
                _master = value;
                Notify();
            }
        }

        internal void Notify()
        {
            AudioVolumeNotificationData data = new AudioVolumeNotificationData(_master, Channels.Volumes());
            lock (this)
                _notified = _notified.ContinueWith(previous => OnVolumeNotification?.Invoke(data));
        }
    }

    public class AudioEndpointVolumeChannels
    {
        private readonly AudioEndpointVolumeChannel[] _channels;

        internal AudioEndpointVolumeChannels(AudioEndpointVolume parent)
        {
            // Every endpoint has exactly two channels in this stub, whereas Windows gives the
            // count of the device's own channels, such as one for a mono microphone.
            _channels = new[] { new AudioEndpointVolumeChannel(parent), new AudioEndpointVolumeChannel(parent) };
        }

        public int Count
        {
            get { return _channels.Length; }
        }

        public AudioEndpointVolumeChannel this[int index]
        {
            get { return _channels[index]; }
        }

        internal float[] Volumes()
        {
            return _channels.Select(x => x.VolumeLevelScalar).ToArray();
        }
    }

    public class AudioEndpointVolumeChannel
    {
        private readonly AudioEndpointVolume _parent;
        private float _volume = 0.5f;

        internal AudioEndpointVolumeChannel(AudioEndpointVolume parent)
        {
            _parent = parent;
        }

        public float VolumeLevelScalar
        {
            get { return _volume; }
            set
            {
                _volume = value;
                _parent.Notify();
            }
        }
    }

    public class AudioVolumeNotificationData
    {
        internal AudioVolumeNotificationData(float masterVolume, float[] channelVolume)
        {
            MasterVolume = masterVolume;
            ChannelVolume = channelVolume;
        }

        public float MasterVolume { get; private set; }
        public float[] ChannelVolume { get; private set; }
    }
}
