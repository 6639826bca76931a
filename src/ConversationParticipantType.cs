/*
 * Names the two sides of a conversation: the user and the bot.
 */
namespace Common.SharedObject
{
    public enum ConversationParticipantType { User, Bot }
}
