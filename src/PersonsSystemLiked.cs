/*
 * A collection of liked persons, with the update date and last-asked marker inherited from
 * ElementsSystemLikedBase. The list starts empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [DataContract]
    public class PersonsSystemLiked : ElementsSystemLikedBase
    {
        public PersonsSystemLiked() { Elements = new List<PersonLiked>(); }

        [DataMember]
        public List<PersonLiked> Elements { get; set; }
    }
}
