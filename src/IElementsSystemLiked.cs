/*
 * Declares a member-less interface that can only tag the types implementing it.
 */
namespace Common.SharedObject
{
    public interface IElementsSystemLiked { }
}
