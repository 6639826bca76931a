/*
 * A trailer record built from an RSS item. It stores the entity name, link and date and wraps the
 * link, title and photo in a Video. IsValidated accepts it only when the name and link are
 * non-empty and a date was set.
 */
using CineBot.Utilities;
using System;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [DataContract]
    public class Trailer : Data, IRssParserModel
    {
        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public string EntityLink { get; set; }

        [DataMember]
        public Video Video { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        public Trailer() { }

        public Trailer(string link, string title, DateTime date, string photo)
        {
            EntityLink = link;
            EntityName = title;
            Date = date;
            // The Video takes the same link and title at construction; later changes to EntityLink
            // or EntityName are not copied into it.
            Video = new Video() { Link = EntityLink, Title = EntityName, Image = photo };
        }

        public bool IsValidated()
        {
            // Requiring a date after MinValue rejects a default, unset date.
            return !EntityName.IsNullOrEmpty() && !EntityLink.IsNullOrEmpty() && Date > DateTime.MinValue;
        }
    }
}
