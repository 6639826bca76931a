/*
 * Base data-contract entity for films, cinemas, series and persons. It holds a link, a display
 * name, alternate names and critics gathered from comments, and answers the base Data name and
 * link accessors directly from Name and Link.
 */
using CineBot.Utilities;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    /// <summary>
    /// The KnownType attributes let DataContractSerializer resolve a Film, Cinema, Series or Person
    /// stored in a member typed as CommonEntity.
    /// </summary>
    [Serializable]
    [DataContract]
    [KnownType(typeof(Film))]
    [KnownType(typeof(Cinema))]
    [KnownType(typeof(Series))]
    [KnownType(typeof(Person))]
    [BsonIgnoreExtraElements]
    public class CommonEntity : Data
    {
        public CommonEntity() {
            // ExtraNames starts empty so callers can append without a null check.
            ExtraNames = new List<string>();
        }

        [DataMember]
        public string Link { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<string> ExtraNames { get; set; }

        [DataMember]
        public CriticsFromComments CriticsFromComments { get; set; }

        public override string GetName()
        {
            return Name;
        }

        public override string GetLink()
        {
            return Link;
        }
    }
}
