/*
 * Wraps a list of KeyValue entries, serialized under the name KeyValues.
 */
using System.Collections.Generic;

namespace AudioURT.SharedServiceWebApi.Models
{
    public class StringPairBag
    {
        public List<KeyValue> KeyValues { get; set; }
    }
}
