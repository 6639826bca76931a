/*
 * A liked movie with its degree and pattern, the film it refers to and the roles liked in it. It
 * exposes the film to IMovieLikable through an explicit interface property and is identified by
 * the film's link.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class MovieLiked : ElementBaseLiked, IMovieLikable, IAddableToUserElements
    {
        public MovieLiked() {
            Roles = new List<RoleLiked>();
        }

        [DataMember]
        public FilmBase Movie { get; set; }

        [DataMember]
        public List<RoleLiked> Roles { get; set; }

        IFilmBase IMovieLikable.Movie
        {
            get { return Movie; }
        }
        /// <summary>
        /// Throws if Movie is null. MoviesSystemLiked.RemoveElement matches elements by this link.
        /// </summary>
        public string GetLink()
        {
            return Movie.Link;
        }
        public List<RoleLiked> GetRoles()
        {
            return Roles;
        }

        /// <summary>
        /// The element stays in its list, but its Pattern becomes the Archived name, so filters on
        /// other patterns, such as favorites, skip it.
        /// </summary>
        public void Archive() {
            Pattern = ElementLikedMovieType.Archived.ToString();
        }
    }

}
