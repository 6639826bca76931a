/*
 * Holds the recent conversation messages of one sender on one provider type, capped at the ten
 * newest by creation date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class ProviderConversations
    {
        public ProviderConversations() {
            Conversations = new List<Conversation>();
        }
        public ProviderConversations(string senderId) : this() { SenderId = senderId; }

        [DataMember]
        public ProviderConversationType ProviderType { get; set; }

        [DataMember]
        public string SenderId { get; set; }

        [DataMember]
        public List<Conversation> Conversations { get; set; }

        public void Add(Conversation conversation)
        {
            Conversations.Add(conversation);
            // After each add, the list is sorted newest first and trimmed to ten. With ten stored,
            // adding a message older than all of them drops that new message. The list reference
            // is replaced, so references to the old list see no later changes.
            Conversations = Conversations.OrderByDescending(o => o.CreatedDate).Take(10).ToList();
        }
    }
}
