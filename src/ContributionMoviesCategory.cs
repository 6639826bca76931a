/*
 * A named category of contribution movies, with alternate names, a search string and its movie
 * items. Equality and hash code depend only on Name, so the HashSet in ContributionMoviesProvider
 * keeps at most one category per name, whatever its Id or contents.
 */
using CineBot.Utilities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class ContributionMoviesCategory : IEquatable<ContributionMoviesCategory>
    {
        public ContributionMoviesCategory() {
            Movies = new List<ContributionMoviesItem>();
            ExtraNames = new List<string>();
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<string> ExtraNames { get; set; }

        [DataMember]
        public string Searcheable { get; set; }

        [DataMember]
        public List<ContributionMoviesItem> Movies { get; set; }

        public bool Equals(ContributionMoviesCategory other)
        {
            if (other == null) return false;
            if (System.Object.ReferenceEquals(this, other)) return true;

            // Two categories with the same Name but different Id or Movies compare equal. A null
            // Name on this instance throws here.
            return Name.Equals(other.Name);
        }

        /// <summary>
        /// The hash matches Equals by using Name alone. Renaming a category while it sits in a
        /// HashSet leaves it under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }
    }
}
