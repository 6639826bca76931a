/*
 * Lists the states of a liked movie: an already-seen favourite, or archived.
 */
namespace Common.SharedObject
{
    public enum ElementLikedMovieType { AlreadySeenAndMyFavorite, Archived }
}
