/*
 * Declares a serializable exception whose constructors pass the message and inner exception
 * straight to the base Exception.
 */
using System;

namespace GARRERIA.Base.Web.HSM
{
    [Serializable()]
    public class SignHMacException : Exception
    {
        public SignHMacException() : base() { }
        public SignHMacException(string message) : base(message) { }
        public SignHMacException(string message, System.Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Rebuilds the exception during deserialization. Being protected, only derived types and
        /// the serialization machinery can call it.
        /// </summary>
        protected SignHMacException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
