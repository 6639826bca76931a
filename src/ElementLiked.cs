/*
 * Named liked elements with an image, and the per-conversation collection that tracks them along
 * with an update date and the last element asked about. Queries filter Elements by Degree.
 * Re-asking depends on LastAskedElement and UpdateDate: it happens only when something was asked,
 * the marker is not "end", and more than three whole days have passed since the update.
 */
using MongoDB.Bson.Serialization.Attributes;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class ElementLiked : ElementBaseLiked, IElementLiked, IAddableToUserElements
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Image { get; set; }

        public bool HasThisDegree(int degree)
        {
            return Degree == degree;
        }

        public string GetName()
        {
            return Name;
        }
    }

    [Serializable]
    [DataContract]
    public class ElementsSystemLiked : ElementsSystemLikedBase, IElementsSystemLiked, IRelaunchableElement
    {
        public ElementsSystemLiked() { Elements = new List<ElementLiked>(); }
        public ElementsSystemLiked(UserConversations parent) : this() { Parent = parent; }

        /// <summary>
        /// Excluded from serialization, so Parent is null after deserialization until it is set
        /// again.
        /// </summary>
        [IgnoreDataMember]
        public UserConversations Parent { get; set; }

        [DataMember]
        public List<ElementLiked> Elements { get; set; }

        [DataMember]
        public int IterationRevival { get; set; }

        public bool AreadyAsked()
        {
            // True once anything has been asked, including the "end" marker.
            return !string.IsNullOrEmpty(LastAskedElement);
        }

        public bool CanAskIt()
        {
            // Null or empty means nothing has been asked yet, and "end" means asking is over; only
            // the remaining values allow asking.
            return !string.IsNullOrEmpty(LastAskedElement) && LastAskedElement != "end";
        }

        public bool ToRePushAsk()
        {
            // MinValue means the collection was never updated, so there is no re-ask.
            // TimeSpan.Days counts whole days: 3 days 23 hours gives 3 and does not trigger, while
            // 4 days does.
            if (UpdateDate != System.DateTime.MinValue && (System.DateTime.Now - UpdateDate).Days > 3) return CanAskIt();
            else return false;
        }

        public List<string> GetElements(int degree, List<string> tagsToRemoves = null)
        {
            var elements = Elements.Where(a => a.HasThisDegree(degree));
            // Names in tagsToRemoves are excluded by exact, case-sensitive match. For example,
            // degree-2 elements A, B, C with tags [B] give [A, C].
            return tagsToRemoves != null ? elements.Where(a => tagsToRemoves.All(b => b != a.Name)).Select(a => a.Name).ToList()
                                         : elements.Select(a => a.Name).ToList();
        }

        public List<string> GetElements(List<int> degrees)
        {
            // An element matching any listed degree is included once, in Elements order. An empty
            // degrees list returns an empty list.
            return Elements.Where(a => degrees.Any(b => a.HasThisDegree(b)))
                           .Select(a => a.Name).ToList();
        }

        public bool HasElements(int degree)
        {
            return Elements.Any(a => a.HasThisDegree(degree));
        }
    }

    [DataContract]
    public class ElementsSystemLikedBase
    {
        [DataMember]
        public System.DateTime UpdateDate { get; set; }

        [DataMember]
        public string LastAskedElement { get; set; }
    }
}
