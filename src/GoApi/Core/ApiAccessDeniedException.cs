namespace GoApi.Core
{
    /// <summary>
    /// This exception can be thrown to denote that a call failed with error HTTP403 and some error message
    /// </summary>
    public class ApiAccessDeniedException : ApiException
    {
        /// <param name="message">Message returned from the call</param>
        public ApiAccessDeniedException(string message = "Access denied") : base(message) {}
    }
}            
