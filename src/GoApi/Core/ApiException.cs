using System;

namespace GoApi.Core
{
    /// <summary>
    /// An ApiException is thrown when the server returns a client error.
    /// Client errors are typically situations, where the user can correct the mistake without calling support.
    /// </summary>
    public class ApiException : Exception
    {
        /// <summary>
        /// Keeps only the message; no inner exception is passed on.
        /// </summary>
        public ApiException(string message) : base(message){}
    }
}            
