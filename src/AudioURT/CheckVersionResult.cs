namespace AudioURT
{
    /// <summary>
    /// Outcome of the version check; Url is where the required version can be downloaded.
    /// </summary>
    public class CheckVersionResult
    {
        public bool Succeed { get; set; }
        public string Version { get; set; }
        public string Url { get; set; }
    }
}
