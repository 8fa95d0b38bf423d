namespace GoApi.Core
{
    /// <summary>
    /// This exception is thrown if the server catches an error having client errors as underlying cause.
    /// It contains a validationInfo object which consists of ValidationErrors arrays and ValidationInfo arrays
    /// which contains detailed information to the error happened.
    /// </summary>
    public class ApiValidationException : ApiException
    {
        /// <summary>
        /// The setter is protected, so only this class and subclasses can change it after
        /// construction.
        /// </summary>
        public ValidationInfo ValidationInfo { get; protected set; }

        /// <summary>
        /// This exception is thrown if the server catches an error having client errors as underlying cause.
        /// It contains a validationInfo object which consists of ValidationErrors arrays and ValidationInfo arrays.
        /// </summary>
        public ApiValidationException(string message, ValidationInfo validationInfo) : base(message)
        {
            // No null check: a null validationInfo is stored as given.
            this.ValidationInfo = validationInfo;
        }
    }
}            
