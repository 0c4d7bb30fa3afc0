namespace AudioURT
{
    /// <summary>
    /// Values shared by the form and the service calls.
    /// </summary>
    public static class Constants
    {
        // The key the services check.
        public const string URT_APIHASH = "YOUR_API_HASH";
        // Application name on the remote log and in the shared service.
        public const string RL_URT_APPNAME = "URT";
        public const string RL_URT_TRACKID = "User readiness test";
        public const string MESSAGE_HEADSET = "You have chosen to skip the audio check.\nDo this only if you have been told a headset is not required.";
    }
}
