/*
 * Contract for an item that decides whether its question should be asked again.
 */
namespace Common.SharedObject
{
    public interface IRelaunchableElement
    {
        bool ToRePushAsk();
    }
}
