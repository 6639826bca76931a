/*
 * Base for liked elements: Degree is an integer level that callers filter on, and Pattern stores a
 * category as text.
 */
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [DataContract]
    public class ElementBaseLiked
    {
        [DataMember]
        public int Degree { get; set; }

        [DataMember]
        public string Pattern { get; set; }
    }
}
