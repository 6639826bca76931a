/*
 * Contract for a liked item that points to its movie through IFilmBase.
 */
namespace Common.SharedObject
{
    public interface IMovieLikable
    {
        IFilmBase Movie { get; }
    }
}
