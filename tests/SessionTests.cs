/*
 * Checks the favourite-movies session through IFormSessionable. Over an empty liked-movies system,
 * the handler may open, gives a begin message in two paragraphs, switches to the medium message
 * once a favourite exists, and closes. With thirty-one favourites it refuses to open. The handler
 * reads the system it wraps, so favourites added after construction change its answers.
 */
using Common.SharedObject;
using System.Linq;
using Xunit;

namespace Common.SharedObject.Tests
{
    public class SessionTests
    {
        /// <summary>
        /// Builds a favourite with a distinct link for each i, storing the enum's name as the
        /// pattern text.
        /// </summary>
        private static MovieLiked Favourite(int i)
        {
            return new MovieLiked { Movie = new Film { Link = "/film/" + i }, Pattern = ElementLikedMovieType.AlreadySeenAndMyFavorite.ToString() };
        }

        [Fact]
        public void SessionOpensThenTurnsToTheMediumMessageAndCloses()
        {
            var movies = new MoviesSystemLiked();
            IFormSessionable session = new MoviesSystemSessionHandler(movies);
            Assert.True(session.ToOpenSession());
            session.Perform();
            Assert.True(session.SessionIsOpen());
            Assert.Equal(ElementSessionType.Movie, movies.Session.ElementType);
            Assert.False(session.IsMediumMessageSession());
            // The begin message must split into exactly two parts on the paragraph marker.
            Assert.Equal(2, session.GetBeginMessageSession().Split("|@paragraph@|").Length);

            movies.Elements.Add(Favourite(1));
            Assert.True(session.IsMediumMessageSession());
            Assert.False(session.ToOpenSession());
            session.CloseSession();
            Assert.False(session.SessionIsOpen());
        }

        [Fact]
        public void SessionStaysClosedPastThirtyFavourites()
        {
            var movies = new MoviesSystemLiked();
            // Range(0, 31) gives thirty-one favourites, one more than thirty.
            movies.Elements.AddRange(Enumerable.Range(0, 31).Select(Favourite));
            IFormSessionable session = new MoviesSystemSessionHandler(movies);
            Assert.False(session.ToOpenSession());
            session.Perform();
            Assert.False(session.SessionIsOpen());
        }
    }
}
