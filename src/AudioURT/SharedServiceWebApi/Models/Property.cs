/*
 * A named property with a description, listed in ApplicationDetailsResponse.Properties.
 */
namespace AudioURT.SharedServiceWebApi.Models
{
    public class Property
    {
        public string name { get; set; }
        public string description { get; set; }
    }
}
