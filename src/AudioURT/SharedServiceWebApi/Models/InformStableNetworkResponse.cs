/*
 * Reply to the network report; NewHireWebService treats any ErrorCode but its success code as
 * failure.
 */
namespace AudioURT.SharedServiceWebApi.Models
{
    public class InformStableNetworkResponse
    {
        public bool Valid { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
        public string InternalError { get; set; }
    }
}
