/*
 * Combines an AgentLogin with an assessment ID and a UUID string.
 */
namespace AudioURT.Models
{
    public class StartSessionAgentRequest
    {
        public AgentLogin agentLogin { get; set; }
        public int assessmentId { get; set; }
        public string uuId { get; set; }
    }
}
