/*
 * Groups one assessment's values: session, type, language, status, UUID, consent flag, score,
 * measured speeds, camera details, network connection, Windows update state and a nested USB
 * configuration.
 */
namespace AudioURT.Models
{
    public class ProcessERTAssessmentRequest
    {
        public string SessionID { get; set; }
        public int AssessmentType { get; set; } // !Important 
        public string Language { get; set; }
        public string Status { get; set; } // !Important Update on 2014-02-15
        public bool AgreeToFixSystem { get; set; }
        public double Rscore { get; set; }
        public string UUID { get; set; }
        public double DownloadSpeed { get; set; }
        public double UploadSpeed { get; set; }
        public string URTCamera { get; set; }
        public int UrtCameraCount { get; set; }
        public string NetworkConnection { get; set; }
        public string IsWindowsUpdated { get; set; }
        public GetUSBConfigRequest Usbdetail { get; set; }
    }
}
