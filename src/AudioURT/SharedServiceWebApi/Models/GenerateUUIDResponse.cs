/*
 * Result of the UUID request: the Identifier, a Valid flag, and error code, description and
 * internal text.
 */
namespace AudioURT.SharedServiceWebApi.Models
{
    public class GenerateUUIDResponse
    {
        public string Identifier { get; set; }
        public bool Valid { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
        public string InternalError { get; set; }
    }
}
