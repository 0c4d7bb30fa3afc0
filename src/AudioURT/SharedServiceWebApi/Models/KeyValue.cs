/*
 * One string key and value; UtilApi sends key FullHardware with hardware text.
 */
namespace AudioURT.SharedServiceWebApi.Models
{
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
