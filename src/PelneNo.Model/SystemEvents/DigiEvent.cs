/*
 * Serves as the base for every event class here. It captures a category, the event name and a
 * payload, serializes the payload to JSON once at construction, and builds activity-log and
 * system-log records from that JSON. Subclasses call base.GetActivity() and then overwrite or add
 * fields.
 */
using PelneNo.Model.KPI;
using PelneNo.Model.SystemLogs;
using Newtonsoft.Json;
using System;

namespace PelneNo.Model.SystemEvents
{
    public class DigiEvent<TPayLoad>
    {
        public string Activity { get; set; }
        public string EventName { get; set; }
        public TPayLoad PayLoad { get; set; }

        private readonly string _payLoad;

        public DigiEvent(string activity, TPayLoad payLoad)
        {
            // GetType() returns the runtime subclass, so a DeviationCreated event gets EventName
            // "DeviationCreated".
            EventName = GetType().Name;
            Activity = activity;
            PayLoad = payLoad;
            // The JSON is fixed here, so later changes to PayLoad do not reach either log.
            // Reference loops are skipped rather than raising an error.
            _payLoad = JsonConvert.SerializeObject(payLoad, Formatting.None,
                new JsonSerializerSettings
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                });
        }

        public string GetPayLoadAsJson()
        {
            return _payLoad;
        }

        public virtual ActivityLogItem GetActivity()
        {
            // Action defaults to EventName, and ActivityDate is taken when this method runs, not
            // when the event was constructed.
            return new ActivityLogItem
            {
                ActivityDate = DateTime.UtcNow,
                Activity = Activity,
                Action = EventName,
                PayLoad = GetPayLoadAsJson()
            };
        }

        public virtual SystemEventLog GetSystemLog()
        {
            return new SystemEventLog(EventName)
            {
                PayLoad = GetPayLoadAsJson()
            };
        }
    }
}
