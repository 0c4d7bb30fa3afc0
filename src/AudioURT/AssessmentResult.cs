using System.Collections.Generic;
using System.Linq;

namespace AudioURT
{
    /// <summary>
    /// Outcome of the report; ResultMap holds the requirements the service refused.
    /// </summary>
    public class AssessmentResult
    {
        public bool Succeed { get; set; }
        public Dictionary<string, string> ResultMap { get; } = new Dictionary<string, string>();

        public override string ToString()
        {
            return string.Join("; ", ResultMap.Select(x => x.Key + ": " + x.Value));
        }
    }
}
