/*
 * Converts historian tag readings into DataValue entries, one for each input item and in the same
 * order. Each value is rounded to the job's configured number of decimals, and each text timestamp
 * is parsed and shifted to UTC using the job's time zone.
 */
using System;
using System.Collections.Generic;
using PelneNo.Api.Model.V1;
using PelneNo.Connector.Common.Extensions;
using PelneNo.Jobs.Calvelix.HistorianData.Model;

namespace PelneNo.Jobs.Calvelix.HistorianData;
public static class CalvelixConverter
{
    public static List<DataValue> TagDataSerieToDataValue(List<HistorianTagDataItem> tagDataItems, HistorianTagDataJobConfig jobConfig)
    {
        var dataValueList = new List<DataValue>();

        foreach (var item in tagDataItems)
        {
            var dataValue = new DataValue();

            // Zero means the raw value is kept, since Math.Round with 0 digits would round to a
            // whole number; for example, with 2 decimals, 3.14159 becomes 3.14.
            if (jobConfig.NumberOfDecimals == 0)
            {
                dataValue.Value = item.Value;
            }
            else
            {
                dataValue.Value = Math.Round(item.Value, jobConfig.NumberOfDecimals);
            }

            // DateTime.Parse uses the current culture and throws FormatException on unreadable
            // text, which aborts the whole conversion.
            DateTime tmpDate = DateTime.Parse(item.TimeStamp);
            dataValue.ValueDate = tmpDate.ConvertToUtc(jobConfig.TimeZone);
            dataValueList.Add(dataValue);
        }
        return dataValueList;
    }
}
