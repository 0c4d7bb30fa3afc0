/*
 * Records whether LAN and Wi-Fi are active, the connection used, and Auth.
 */
namespace AudioURT.Models
{
    public class WifiLanStatus
    {
        public bool LanActive { get; set; }
        public bool WifiActive { get; set; }
        public string UsedConnection { get; set; }
        public string Auth { get; set; }
    }
}
