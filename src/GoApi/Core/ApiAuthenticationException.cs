namespace GoApi.Core
{
	/// <summary>
	/// Use to indicate that the authentication token is invalid or has expired
	/// </summary>
	public class ApiAuthenticationException : ApiException
	{
		/// <summary>
		/// Initialize the ApiAuthencationException
		/// </summary>
		/// <param name="message">Error message</param>
		public ApiAuthenticationException(string message = "Unauthorized access")
			: base(message)
		{
		}
	}
}
