/*
 * Wraps the API hash so JSON nests it as an object with ApiHash.
 */
namespace AudioURT.SharedServiceWebApi.Models
{
    public class Hash
    {
        public string ApiHash { get; set; }
    }
}
