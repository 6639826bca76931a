/*
 * Drives the favorite-movies form session stored on a MoviesSystemLiked, holding a reference to it
 * and changing its Session in place. Perform opens the session when it is not already open and the
 * user has at most 30 favorites; otherwise it consults ToCloseSession. The message getters return
 * fixed French text with a |@paragraph@| token between two sentences.
 */
using Common.SharedObject;
using System.Linq;

namespace Common.SharedObject
{
    public class MoviesSystemSessionHandler : IFormSessionable
    {
        private MoviesSystemLiked _movies;

        public MoviesSystemSessionHandler(MoviesSystemLiked movies)
        {
            _movies = movies;
        }

        public void OpenSession()
        {
            // The session is created lazily with the Movie type on first open; later opens reuse
            // the same object.
            if(_movies.Session == null) _movies.Session = new ElementSession{ ElementType= ElementSessionType.Movie};
            _movies.Session.State = true;
        }

        public void CloseSession()
        {
            // Does nothing when no session exists yet.
            if (_movies.Session != null) _movies.Session.State = false;
        }

        public bool SessionIsOpen()
        {
            return _movies.Session != null && _movies.Session.State;
        }

        public bool ToOpenSession()
        {
            // The limit is inclusive: 30 favorites still allows opening, 31 does not.
            return _movies.GetFavoritesMovies().Count <= 30 && !SessionIsOpen();
        }

        public bool IsInitializeSession()
        {
            // "Initialized" means at least one movie is marked as already seen and favorite.
            return _movies.GetFavoritesMovies().Any();
        }

        public string GetBeginMessageSession()
        {
            string message = "Super, on peut commencer";
            message += "|@paragraph@|";
            message += "saisissez un de vos film favoris";

            return message;
        }

        public string GetMediumMessageSession()
        {
            string message = "Super, on peut commencer -------";
            message += "|@paragraph@|";
            message += "saisissez un de vos film favoris";

            return message;
        }

        public bool IsMediumMessageSession()
        {
            // The medium message applies once the session is open and at least one favorite has
            // been recorded.
            return SessionIsOpen() && IsInitializeSession();
        }

        public string GetConclusionMessageSession()
        {
            string message = "Session terminée";
            message += "|@paragraph@|";
            message += "Merci de m'avoir accorder votre temps :) ;)";

            return message;
        }

        public bool ToCloseSession()
        {
            return false;
        }

        public void Perform()
        {
            // Opening is checked first, so a close is only considered when the session cannot be
            // opened.
            if (ToOpenSession()) OpenSession();
            else if (ToCloseSession()) CloseSession();
        }
    }
}
