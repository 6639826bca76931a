/*
 * A numeric note paired with an operator value from NoteOperatorEnum, as a data contract.
 */
using System;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class NoteArgumentEnity
    {
        [DataMember]
        public double Note { get; set; }

        [DataMember]
        public NoteOperatorEnum Operator { get; set; } 
    }
}
