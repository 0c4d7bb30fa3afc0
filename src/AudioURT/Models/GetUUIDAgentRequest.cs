/*
 * Holds a domain, a user and a UUID string in one object.
 */
namespace AudioURT.Models
{
    public class GetUUIDAgentRequest
    {
        public string Domain { get; set; }
        public string User { get; set; }
        public string UUID { get; set; }
    }
}
