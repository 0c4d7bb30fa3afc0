/*
 * Body posted for UUID generation: the API hash plus a key-value bag.
 */
namespace AudioURT.SharedServiceWebApi.Models
{
    public class GenerateUUIDRequest
    {
        public Hash Hash { get; set; }
        public StringPairBag StringPairBag { get; set; }
    }
}
