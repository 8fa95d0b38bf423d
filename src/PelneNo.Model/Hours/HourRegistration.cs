/*
 * Turns a data value into an hour registration row, resolving its activity code and responsible
 * user into display names.
 */
using PelneNo.Model.Data;
using PelneNo.Model.KPI;
using PelneNo.Model.Users;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Hours
{
    public class HourRegistration
    {

        public HourRegistration(DataValue value, List<DataListItem> activityCodes, List<UserInfo> users)
        {
            // A missing value counts as zero hours.
            Hours = value.Value.GetValueOrDefault();
            ValueDate = value.ValueDate;
            Description = value.Description;

            if (!string.IsNullOrWhiteSpace(value.Dimension))
            {
                // Dimension must be numeric text, because Convert.ToInt64 throws otherwise; an id
                // missing from activityCodes leaves Activity null.
                var activity = activityCodes.FirstOrDefault(a => a.Id == Convert.ToInt64(value.Dimension));

                if (activity != null)
                    Activity = activity.Name;
            }

            if (!string.IsNullOrWhiteSpace(value.Dimension2))
            {
                // Dimension2 is compared with UserId exactly, and no match leaves Responsible
                // null.
                var userInfo = users.FirstOrDefault(a => a.UserId == value.Dimension2);

                if (userInfo != null)
                    Responsible = userInfo.FullName;
            }
        }

        public DateTime ValueDate { get; set; }
        public string Responsible { get; set; }
        public string Activity { get; set; }
        public double Hours { get; set; }
        public string Description { get; set; }
    }
}
