/*
 * Pairs an integer network connection status with a PNP device ID.
 */
namespace AudioURT.Models
{
    public class DongleDetails
    {
        public int NetConnectionStatus { get; set; }
        public string PNPDeviceID { get; set; }
    }
}
