/*
 * Captures an exception report with user, version and a timestamp; the exception constructor
 * copies message, stack trace and type name.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class Feedback : BaseEntityWithRegularId
    {
        public Feedback()
        {
            Date = DateTime.Now;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so Date is set to DateTime.Now before the
        /// fields below.
        /// </summary>
        public Feedback(string userName, string version, Exception exception)
            : this()
        {
            // Throws NullReferenceException if exception is null.
            Message = exception.Message;
            StackTrace = exception.StackTrace;
            // Name gives the short type name without namespace, e.g. InvalidOperationException.
            ExceptionType = exception.GetType().Name;
            UserName = userName;
            Version = version;
        }
        public DateTime Date { get; set; }
        public string UserName { get; set; }
        public string Version { get; set; }
        public string Message { get; set; }
        public string ExceptionType { get; set; }
        public string StackTrace { get; set; }
    }
}
