/*
 * Names an event and, optionally, the Type of its data; when no type is given it stays null.
 */
using System;

namespace PelneNo.Model.Messaging
{
    public class SignalRProxyEvent
    {
        public SignalRProxyEvent(string eventName, Type type = null)
        {
            EventName = eventName;
            DataType = type;
        }

        public string EventName { get; set; }
        public Type DataType { get; set; }
    }
}
