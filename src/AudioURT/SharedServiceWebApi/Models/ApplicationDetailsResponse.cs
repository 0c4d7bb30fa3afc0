/*
 * Deserialized result of the application lookup: the application's details, its named properties,
 * a Valid flag, and error code, description and internal error text.
 */
using System.Collections.Generic;

namespace AudioURT.SharedServiceWebApi.Models
{
    public class ApplicationDetailsResponse
    {
        public ApplicationDetails ApplicationDetails { get; set; }
        public List<Property> Properties { get; set; }
        public bool Valid { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
        public string InternalError { get; set; }
    }
}
