/*
 * Abstract serializable base whose GetName and GetLink return null unless a subclass overrides
 * them.
 */
using System;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [Serializable]
    [DataContract]
    public abstract class Data
    {
        public virtual string GetName()
        {
            return null;
        }

        public virtual string GetLink()
        {
            return null;
        }
    }
}
