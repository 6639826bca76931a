/*
 * A movie entry of a contribution category, compared by Name only, so Year does not affect
 * equality.
 */
using System;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class ContributionMoviesItem : IEquatable<ContributionMoviesItem>
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Year { get; set; }

        public bool Equals(ContributionMoviesItem other)
        {
            if (other == null) return false;
            if (System.Object.ReferenceEquals(this, other)) return true;

            // A null Name on this instance throws; the same name with different years is equal.
            return Name.Equals(other.Name);
        }
    }
}
