/*
 * Report of one applicant's network check result, carrying the API hash.
 */
namespace AudioURT.SharedServiceWebApi.Models
{
    public class InformStableNetworkRequest
    {
        public Hash Hash { get; set; }
        public Applicant Applicant { get; set; }
        public bool Success { get; set; }
    }
}
