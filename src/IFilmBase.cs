/*
 * Declares the empty interface FilmBase implements, which IMovieLikable uses for its movie.
 */
namespace Common.SharedObject
{
    public interface IFilmBase { }
}
