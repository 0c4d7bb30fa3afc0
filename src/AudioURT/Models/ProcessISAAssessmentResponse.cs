/*
 * Holds a Valid flag and an array of AssessmentValue key-value pairs.
 */
namespace AudioURT.Models
{
    public class ProcessISAAssessmentResponse
    {
        public bool Valid { get; set; }
        public AssessmentValue[] MinimumRequirementForErrors { get; set; }
    }
}
