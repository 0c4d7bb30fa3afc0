/*
 * Username, password and domain, nested in StartSessionAgentRequest as agentLogin.
 */
namespace AudioURT.Models
{
    public class AgentLogin
    {
        public string username { get; set; }
        public string password { get; set; }
        public string domain { get; set; }
    }
}
