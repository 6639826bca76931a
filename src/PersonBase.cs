/*
 * Declares a serializable person base in the User namespace, a CommonEntity with no extra members.
 */
using System;
using System.Runtime.Serialization;

namespace Common.SharedObject.User
{
    [Serializable]
    [DataContract]
    public class PersonBase : CommonEntity
    {
    }
}
