/*
 * Identifies an applicant by hirepoint ID and email; NewHireWebService sets only hirepointId.
 */
namespace AudioURT.SharedServiceWebApi.Models
{
    public class Applicant
    {
        public string hirepointId { get; set; }
        public string email { get; set; }
    }
}
