/*
 * A key and value pair; ProcessISAAssessmentResponse holds an array of them.
 */
namespace AudioURT.Models
{
    public class AssessmentValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
