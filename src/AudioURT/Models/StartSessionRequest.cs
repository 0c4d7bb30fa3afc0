namespace AudioURT.Models
{
    /// <summary>
    /// Starts an applicant session; HirepointId "0" asks the service to match e-mail and names.
    /// </summary>
    public class StartSessionRequest
    {
        public int AssessmentId { get; set; }
        public string UuId { get; set; }
        public string HirepointId { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
