using System;
using System.Runtime.Serialization;

namespace Jalterex
{
    /// <summary>
    /// Base of the library's own exceptions.
    /// </summary>
    [Serializable]
    public class BaseException : Exception
    {
        public BaseException() : base() { }
        public BaseException(String message) : base(message) { }
        public BaseException(String message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Serialization constructor used when the exception is deserialized; derived exceptions
        /// chain to it to stay serializable.
        /// </summary>
        protected BaseException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
