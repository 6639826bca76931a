/*
 * Declares an empty interface, so implementing it requires no members.
 */
namespace Common.SharedObject
{
    public interface IElementLiked { }
}
