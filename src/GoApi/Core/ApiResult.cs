namespace GoApi.Core
{
    /// <summary>
    /// This object is returned when validation errors arise.
    /// It contains lists of validation errors and/or a list of validation info.
    /// </summary>
    public class ApiResult
    {
        public string Data { get; set; }
        public bool Success { get; set; }
        /// <summary>
        /// Nullable, so null means no count was given, which differs from zero.
        /// </summary>
        public long? Count { get; set; }
        public ValidationInfo Validation { get; set; }
    }
}            
