namespace GoApi.Core
{
    /// <summary>
    /// Derives from ApiException, so handlers catching ApiException also catch throttling.
    /// </summary>
    public class ThrottledApiException : ApiException
    {
        /// <summary>Initializes a new instance of the <see cref="ThrottledApiException"/> class.</summary>
        /// <param name="message">The exception message</param>
        public ThrottledApiException(string message) : base(message)
        {
        }
    }
}
