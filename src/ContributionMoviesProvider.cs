using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class ContributionMoviesProvider : Data
    {
        public ContributionMoviesProvider() {
            // Categories is a HashSet, but duplicate names can still coexist because hashing stays
            // reference based.
            Categories = new HashSet<ContributionMoviesCategory>();
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime UpdateDate { get; set; }

        [DataMember]
        public HashSet<ContributionMoviesCategory> Categories { get; set; }
    }
}
