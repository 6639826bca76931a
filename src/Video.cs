/*
 * Holds a video's link, title and image, each marked as a data member so all three survive
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class Video
    {
        [DataMember]
        public string Link { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Image { get; set; }
    }
}
