// Stand-in for DirectShowLib's device list, which needs Windows' DirectShow: the video input
// devices are the host description's "cameras".
using System;
using System.Linq;
using HostStandIn;
using Newtonsoft.Json.Linq;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class DsDevice
    {
        private DsDevice(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public static DsDevice[] GetDevicesOfCat(Guid filterCategory)
        {
            if (filterCategory != FilterCategory.VideoInputDevice)
                return new DsDevice[0];
            JArray cameras = (JArray)HostDescription.Read()["cameras"] ?? new JArray();
            return cameras.Select(x => new DsDevice((string)x)).ToArray();
        }
    }
}
