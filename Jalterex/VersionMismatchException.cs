/*
 * Defines an exception type for version mismatches. Each of its four constructors passes its
 * arguments straight to BaseException, including the protected one that takes serialization info
 * and context.
 */
using System;
using System.Runtime.Serialization;

namespace Jalterex
{
    [Serializable]
    public class VersionMismatchException : BaseException
    {
        public VersionMismatchException() : base() { }
        public VersionMismatchException(String message) : base(message) { }
        public VersionMismatchException(String message, Exception innerException) : base(message, innerException) { }
        protected VersionMismatchException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
