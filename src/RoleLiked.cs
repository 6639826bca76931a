/*
 * A liked role: the person who plays it and the role's name, with Degree and Pattern from
 * ElementBaseLiked.
 */
using Common.SharedObject.User;
using System;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class RoleLiked : ElementBaseLiked, IRoleLiked, IActorLiked
    {
        /// <summary>
        /// Returns the same object as Person; it has no DataMember attribute, so it is not
        /// serialized itself.
        /// </summary>
        public PersonBase Actor { get { return Person; } }

        [DataMember]
        public PersonBase Person { get; set; }

        [DataMember]
        public string Role { get; set; }
    }
}
