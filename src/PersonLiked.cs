/*
 * A person liked by the user. Because its base class is PersonBase, it carries its own Degree and
 * Pattern fields instead of inheriting them from ElementBaseLiked.
 */
using Common.SharedObject.User;
using MongoDB.Bson.Serialization.Attributes;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [DataContract]
    public class PersonLiked : PersonBase, IAddableToUserElements
    {
        [DataMember]
        public int Degree { get; set; }

        [DataMember]
        public string Pattern { get; set; }
    }
}
