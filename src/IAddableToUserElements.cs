/*
 * Declares an empty interface that asks implementers for no members.
 */
namespace Common.SharedObject
{
    public interface IAddableToUserElements { }
}
