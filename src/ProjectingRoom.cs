/*
 * Describes a screening room: its name, tags, address, coordinates and projection formats, where
 * each format lists showings with text times. Constructors start every list empty so callers can
 * append without null checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class ProjectingRoom
    {
        public ProjectingRoom()
        {
            Formats = new List<ProjectingFormat>();
            Tags = new List<string>();
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<string> Tags { get; set; }

        [DataMember]
        public string Address { get; set; }

        /// <summary>
        /// Lat and Long are stored as text, unlike Location's doubles, so they must be parsed
        /// before numeric use.
        /// </summary>
        [DataMember]
        public string Lat { get; set; }

        [DataMember]
        public string Long { get; set; }

        [DataMember]
        public List<ProjectingFormat> Formats { get; set; }
    }

    [Serializable]
    [DataContract]
    public class ProjectingFormat
    {
        public ProjectingFormat()
        {
            Seances = new List<Seance>();
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<Seance> Seances { get; set; }
    }

    [Serializable]
    [DataContract]
    public class Seance
    {
        /// <summary>
        /// The showing time is kept as raw text and is not validated or parsed.
        /// </summary>
        [DataMember]
        public string Time { get; set; }
    }
}
