/*
 * Declares a serializable data-contract class that has no members.
 */
using System;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public class CriticsFromComments
    {
    }
}
