/*
 * Records an application name, a message and an exception's message, either copied in the
 * constructor or set later through the properties.
 */
using System;

namespace PelneNo.Model.Events
{
    public class CriticalEvent
    {
        /// <summary>
        /// Only ex.Message is kept, so ex must not be null.
        /// </summary>
        public CriticalEvent(string application, string message, Exception ex)
        {
            Application = application;
            Message = message;
            ExceptionMessage = ex.Message;
        }

        public CriticalEvent()
        {
        }

        public string Application { get; set; }
        public string Message { get; set; }
        public string ExceptionMessage { get; set; }
    }
}
