/*
 * Pairs an integer application ID with a description string.
 */
namespace AudioURT.Models
{
    public class GetUSBRequirementRequest
    {
        public int AppID { get; set; }
        public string Description { get; set; }
    }
}
