/*
 * Lists the kinds of conversation, with text as the only value.
 */
namespace Common.SharedObject
{
    public enum ConversationType { Text }
}
