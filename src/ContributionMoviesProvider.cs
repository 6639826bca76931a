/*
 * A named source of contribution movie categories with its last update time. Categories are held
 * in a HashSet that compares by category name, so adding a name already present is a no-op.
 */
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
            // The set uses the default comparer, which relies on ContributionMoviesCategory's
            // name-based IEquatable.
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
