/*
 * Carries a session's Valid flag, session and applicant IDs, assessment type, and the agent's user
 * and domain.
 */
namespace AudioURT.Models
{
    public class SessionInfo
    {
        public bool Valid { get; set; }
        public string SessionId { get; set; }
        public string ApplicantId { get; set; }
        public int AssessmentType { get; set; }
        public string AgentADUser { get; set; }
        public string AgentADDomain { get; set; }
    }
}
