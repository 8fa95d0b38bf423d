namespace GoApi.Core
{
    /// <summary>
    /// This exception can be thrown on the server, if validation fails on the input fields.
    /// It contains a validationInfo object which consists of ValidationErrors arrays and ValidationInfo arrays.
    /// </summary>
    public class ApiFieldValidationException : ApiValidationException
    {
        /// <summary>
        /// This exception can be thrown on the server, if validation fails on the input fields.
        /// It contains a validationInfo object which consists of ValidationErrors arrays and ValidationInfo arrays.
        /// </summary>
        public ApiFieldValidationException(string message, ValidationInfo validationInfo) : base(message, validationInfo) 
        {
        }
    }
}            
