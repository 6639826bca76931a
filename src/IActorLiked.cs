/*
 * Contract for a liked item that exposes its actor as a PersonBase.
 */
using Common.SharedObject.User;

namespace Common.SharedObject
{
    public interface IActorLiked
    {
        PersonBase Actor { get; }
    }
}
