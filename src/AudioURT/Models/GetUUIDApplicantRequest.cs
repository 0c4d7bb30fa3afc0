namespace AudioURT.Models
{
    /// <summary>
    /// Looks up the machine identifiers registered for an applicant.
    /// </summary>
    public class GetUUIDApplicantRequest
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
    }
}
