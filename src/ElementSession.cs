/*
 * An open or closed flag for a form-like session, together with the kind of element it collects.
 */
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [DataContract]
    public class ElementSession
    {
        [DataMember]
        public bool State { get; set; }

        [DataMember]
        public ElementSessionType ElementType { get; set; }
    }
}
