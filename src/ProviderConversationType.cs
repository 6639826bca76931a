/*
 * Lists the kinds of conversation provider, and the enum declares a single value.
 */
namespace Common.SharedObject
{
    public enum ProviderConversationType { Messenger }
}
