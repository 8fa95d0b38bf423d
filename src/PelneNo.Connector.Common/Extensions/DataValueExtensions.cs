/*
 * Sets DataValue properties by name through reflection, and derives a whole-day period covering a
 * list of values' dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PelneNo.Api.Model.Common;
using PelneNo.Api.Model.V1;

namespace PelneNo.Connector.Common.Extensions;

public static class DataValueExtensions
{
    public static void SetValue(this DataValue dataValue, string propertyName, object propertyValue)
    {
        var prop = typeof(DataValue).GetProperty(propertyName);
        // String properties get the value's ToString, so 42 becomes "42" and null stays null;
        // other types are passed through unchanged.
        if (prop.PropertyType == typeof(string))
        {
            propertyValue = propertyValue?.ToString();
        }

        prop.SetValue(dataValue, propertyValue, null);
    }

    /// <summary>
    /// The period runs from midnight of the earliest day to midnight after the latest, so values at
    /// 14:00 on day 3 and 09:00 on day 5 give day 3 00:00 to day 6 00:00. An empty list throws from
    /// First.
    /// </summary>
    public static TimePeriod CalcPeriodFromValueDates(this List<DataValue> dataValues)
    {
        var orderedList = dataValues.OrderBy(x => x.ValueDate);
        var firstDate = orderedList.First().ValueDate;
        var lastDate = orderedList.Last().ValueDate;
        var start = new DateTime(firstDate.Year, firstDate.Month, firstDate.Day, 0, 0, 0);
        var end = new DateTime(lastDate.Year, lastDate.Month, lastDate.Day, 0, 0, 0).AddDays(1);
        return new TimePeriod(start, end);
    }
}
