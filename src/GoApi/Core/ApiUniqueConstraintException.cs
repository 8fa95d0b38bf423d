namespace GoApi.Core
{
    /// <summary>
    /// This exception is thrown if the server catches a Sql Server UniqueConstraint violation.
    /// It contains a validationInfo object which consists of ValidationErrors arrays and ValidationInfo arrays.
    /// </summary>
    public class ApiUniqueConstraintException : ApiValidationException
    {
        /// <summary>
        /// This exception is thrown if the server catches a Sql Server UniqueConstraint violation.
        /// It contains a validationInfo object which consists of ValidationErrors arrays and ValidationInfo arrays.
        /// </summary>
        public ApiUniqueConstraintException(string message, ValidationInfo validationInfo) : base(message, validationInfo)
        {
            // Runs after the base constructor has stored validationInfo. A null validationInfo
            // throws NullReferenceException here, though the base accepts null.
            validationInfo.UniqueConstraintException = true;
        }
    }
}            
