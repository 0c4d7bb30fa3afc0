/*
 * Holds an integer ID with a URL string and a version string.
 */
using System;

namespace AudioURT.Models
{
    public class GetVersionRequest
    {
        public int ID { get; set; }
        public string URL { get; set; }
        public string Version { get; set; }
    }
}
