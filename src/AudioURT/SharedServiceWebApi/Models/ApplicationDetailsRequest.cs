namespace AudioURT.SharedServiceWebApi.Models
{
    /// <summary>
    /// Both fields go, URL-encoded, into the lookup query string.
    /// </summary>
    public class ApplicationDetailsRequest
    {
        public string Hash { get; set; }
        public string ApplicationName { get; set; }
    }
}
