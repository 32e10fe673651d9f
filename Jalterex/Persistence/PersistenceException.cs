/*
 * Exception for the persistence layer, built on BaseException with the usual constructor set;
 * [Serializable] and the protected SerializationInfo constructor let it be rebuilt after
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Jalterex.Persistence
{
    [Serializable]
    public class PersistenceException : BaseException
    {
        public PersistenceException()
        {
        }

        public PersistenceException(string message) : base(message)
        {
        }

        public PersistenceException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected PersistenceException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
