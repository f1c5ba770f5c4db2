using System;

namespace RalsaTia
{
    /// <summary>
    /// This class used to declare the exception used in GARRERIA
    /// </summary>
    public class APIException : Exception
    {
        /// <summary>
        /// Default APIException constructor
        /// </summary>
        public APIException()
        { }

        /// <summary>
        /// Constructor of APIException class with error message
        /// </summary>
        /// <param name="message">Error message</param>
        public APIException(string message) : base(message)
        {
        }

        /// <summary>
        /// Error Code from GARRERIA
        /// </summary>
        public int code { get; set; }
    }
}
