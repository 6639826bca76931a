/*
 * Data contracts for one message in a conversation, recording its type, creation time, sender and
 * receiver kinds and text, plus a small holder for a per-user dialog state string.
 */
using CineBot.Utilities;
using System;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class Botperuserinconversationdata
    {
        [DataMember]
        public string DialogState { get; set; }
    }

    [Serializable]
    [DataContract]
    public class Conversation
    {
        [DataMember]
        public ConversationType Type { get; set; }

        /// <summary>
        /// ProviderConversations sorts on this value to keep only the newest messages.
        /// </summary>
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public ConversationParticipantType From { get; set; }

        [DataMember]
        public ConversationParticipantType To { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
