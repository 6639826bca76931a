/*
 * Declares an empty interface that implementers satisfy without adding any members.
 */
namespace Common.SharedObject
{
    public interface IRoleLiked { }
}
