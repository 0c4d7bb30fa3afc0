/*
 * Holds one pair of upload and download speed figures.
 */
namespace AudioURT.Network
{
    public class SpeedTestResult
    {
        public double Upload { get; set; }

        public double Download { get; set; }

    }
}
