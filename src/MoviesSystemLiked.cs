/*
 * Per-conversation liked movies, with an optional form session and a count of how often the
 * favorite-movies question was asked. Movies are matched by film link, and patterns are compared
 * as enum names stored in Pattern. The count drives re-asking: the question is pushed again after
 * it has been asked once and until it has been asked more than three times.
 */
using MongoDB.Bson.Serialization.Attributes;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class MoviesSystemLiked : ElementsSystemLikedBase, IRelaunchableElement
    {
        public MoviesSystemLiked() { Elements = new List<MovieLiked>(); }
        public MoviesSystemLiked(UserConversations parent) : this() { Parent = parent; }

        [IgnoreDataMember]
        public UserConversations Parent { get; set; }

        [DataMember]
        public List<MovieLiked> Elements { get; set; }

        [DataMember]
        public ElementSession Session { get; set; }

        public List<string> GetLinks(int degree = -1)
        {
            // A degree of -1 keeps every element. Otherwise the threshold is inclusive: degree 2
            // keeps elements of degree 2, 3 and above.
            var results = Elements.Where(a => degree == -1 || a.Degree >= degree);
            var finals = new List<string>();

            // With no matches, a new empty list is returned. An element whose Movie is null
            // throws.
            if (results.Any()) finals = results.Select(a => a.Movie.Link).ToList();
            return finals;
        }

        public bool HasLastElements(int count, ElementLikedMovieType type)
        {
            // TakeLast takes up to count trailing elements; a shorter list is checked whole. For
            // example, patterns [X, Y, Y] with count 2 and type Y give true. The Any guard makes
            // an empty list false.
            return Elements.Any() && Elements.TakeLast(count).All(a => a.Pattern == type.ToString());
        }

        [DataMember]
        public int FavoritesMoviesQuestionCount { get; set; }

        public void IncreaseFavoritesMoviesQuestionCount()
        {
            FavoritesMoviesQuestionCount++;
        }

        public bool FavoritesMoviesQuestionIsClosed()
        {
            // Counts 0 to 3 are open; the fourth ask closes the question.
            return FavoritesMoviesQuestionCount > 3;
        }

        public bool FavoritesMoviesQuestionAreadyAsked()
        {
            return FavoritesMoviesQuestionCount > 0;
        }

        public List<MovieLiked> GetFavoritesMovies()
        {
            return Elements.Where(a => a.Pattern == ElementLikedMovieType.AlreadySeenAndMyFavorite.ToString()).ToList();
        }

        public void RemoveElement(MovieLiked element)
        {
            // Removes every element with the same film link, not just the instance passed.
            Elements.RemoveAll(a => a.GetLink() == element.GetLink());
        }

        public bool ToRePushAsk()
        {
            // True for counts 1, 2 and 3.
            return FavoritesMoviesQuestionAreadyAsked() && !FavoritesMoviesQuestionIsClosed();
        }
    }
}
