/*
 * Turns each row of a query result into a DataValue. Each row may be preprocessed, then gets its
 * date plus an optional integer time, an optional conversion to UTC and a numeric value. Extra
 * columns are set as properties, and list columns are resolved to data-list item ids, with missing
 * items created through the API. Rows that fail are logged and skipped, so the returned list can
 * be shorter than the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

using PelneNo.Api.Client;
using PelneNo.Api.Model.V1;
using PelneNo.Connector.Common.Extensions;
using PelneNo.Connector.Common.Mapping;
using PelneNo.Model.Integration;
using PelneNo.Model.Integration.Sql;
using Microsoft.Extensions.Logging;

namespace PelneNo.Jobs.SqlDataImporter.JobParts
{
    public class DataRowValueMapper
    {

        /// <summary>
        /// Set once in the constructor: true only when the mapping's time zone is valid and not
        /// UTC, and then every row's date is converted.
        /// </summary>
        private bool shouldConvertDate { get; set; }
        private bool hasPreprocessor { get; set; }
        public SqlToDataSourceConfig Mapping { get; }
        public List<DataListMappingContainer> DataLists { get; }
        public PublicApiVersion1 Api { get; }

        DataRowPreProcesser preProcesser = new DataRowPreProcesser();

        public ILogger Logger { get; }

        public DataRowValueMapper(SqlToDataSourceConfig mapping, List<DataListMappingContainer> dataLists, PublicApiVersion1 _api, ILogger logger)
        {
            Mapping = mapping;
            DataLists = dataLists;
            Api = _api;
            Logger = logger;
            shouldConvertDate = mapping.IsTimeZoneValid() && mapping.HasTimeZoneOtherThanUtc();
            // Any column with a non-blank Preprocessor name turns on preprocessing for every row;
            // with none, the preprocessing step is skipped entirely.
            hasPreprocessor = mapping.ColumnMappings.Any(m => !string.IsNullOrWhiteSpace(m.Preprocessor));
        }

        public async Task<List<DataValue>> MapValues(DataTable dataTable)
        {
            var dateColumn = Mapping.GetDateMapping();
            var valueColumn = Mapping.GetValueMapping();
            var timeColumn = Mapping.GetTimeMapping();
            var extraColumns = Mapping.GetExtraMapping();


            var dataValues = new List<DataValue>();
            // Counts every row, including dropped and failed ones, so the logged index matches the
            // row's position in the table.
            var index = 0;

            foreach (var item in dataTable.Rows)
            {
                try
                {
                    var valid = true;
                    if(hasPreprocessor)
                    {
                        // ProcessRow rewrites cells of this same DataRow, so MapRowToValue below
                        // reads the preprocessed values; a false result drops the row without a
                        // log entry.
                        valid = await preProcesser.ProcessRow(item as DataRow, dateColumn, timeColumn, valueColumn, extraColumns);
                    }
                
                    if(valid)
                    {
                        dataValues.Add(await MapRowToValue(item as DataRow, dateColumn, timeColumn, valueColumn, extraColumns));
                    }
                }
                catch (Exception ex)
                {
                    // An exception from preprocessing, mapping or the API call for a new list item
                    // ends only this row; the loop continues with the next one.
                    Logger.LogError($"Failed to map row with index:{index}, Exception: {ex.ToString()}");
                }
                index = index + 1;


            }
            return dataValues;
        }

        private async Task<DataValue> MapRowToValue(DataRow item, ColumnDataSourceMapping dateColumn, ColumnDataSourceMapping timeColumn, ColumnDataSourceMapping valueColumn,  List<ColumnDataSourceMapping> extraColumns)
        {
            var value = new DataValue();

            // The date cell is cast directly, so a cell that is not a DateTime throws and
            // MapValues skips the row.
            value.ValueDate = (System.DateTime)item[dateColumn.ColumnSourceName];

            if(timeColumn != null)
            {
                Logger.LogDebug("Time column is set, start parsing");
                var timeValue = item[timeColumn.ColumnSourceName];
                Logger.LogDebug("Time value: " + timeValue.ToString());
                // The time cell is parsed from its string form. For example, 71122 adds 7 hours,
                // 11 minutes and 22 seconds to the date, while a non-integer leaves the date as
                // read.
                if(Int32.TryParse(timeValue.ToString(), out int time))
                {
                    var dateTimeParser = new ValueDateTimeParser();
                    value.ValueDate = dateTimeParser.ParseTime(value.ValueDate, time);
                    Logger.LogDebug("Time applied: valuedate is now: " + value.ValueDate.ToString());
                }
                else
                {
                    Logger.LogDebug("Time not applied: uable to parse int");
                }

            }


            // Conversion runs after the time is added, so the combined date and time is what gets
            // shifted to UTC.
            if (shouldConvertDate)
            {
                value.ValueDate = value.ValueDate.ConvertToUtc(Mapping.TimeZone);
            }

            value.Value = ConvertToDouble(item[valueColumn.ColumnSourceName]);

            foreach (var column in extraColumns)
            {
                // A null cell is skipped, so that property is not set at all on the DataValue.
                if (item.IsNull(column.ColumnSourceName))
                {

                }
                else
                {
                    object itemValue = item[column.ColumnSourceName];

                    if (column.TargetType == "description")
                    {
                        itemValue = itemValue?.ToString().Left(255);
                    }

                    // Every type except description and list is cut to 100 characters and becomes
                    // a string, so bool and project values continue as text from here.
                    if (column.TargetType != "description" && column.TargetType != "list")
                    {
                        itemValue = itemValue?.ToString().Left(100);
                    }


                    if (column.TargetType == "bool")
                    {
                        itemValue = itemValue?.ToString().ToLower();
                        Logger.LogDebug($"Value set to bool property:  {itemValue}");
                    }

                    if (column.TargetType == "list")
                    {
                        // First throws when no container was built for this target column, which
                        // fails the row.
                        var list = DataLists.First(l => l.Column == column.TargetColumn); //The datalist container containing the items from API

                        var currentItem = list.Items.Where(i => i.Identifier == itemValue.ToString() || i.Name == itemValue.ToString()).FirstOrDefault();

                        // A missing item is created with the next sort order, for example 4 when
                        // the list holds 3 items. It is then cached, so later rows with the same
                        // text reuse it instead of creating another.
                        if (currentItem == null)
                        {
                            //Adding new item
                            var listItem = new DataListItem
                            {
                                Name = itemValue.ToString(),
                                SortOrder = list.Items.Count + 1
                            };
                            var result = await Api.Datalists.CreateDataListItem(list.ListId, listItem);
                            list.Items.Add(result); //Add to list if more values are to be mapped
                            Logger.LogInformation($"Added new item to DataList(id: {list.ListId}) name: {listItem.Name}");
                            itemValue = result.Id;
                        }
                        else
                        {
                            itemValue = currentItem.Id;
                        }
                    }

                    // Project ids from an Int32 source column were turned into strings by the
                    // truncation above, so they are parsed back to int here.
                    if (column.TargetType == "project" && column.ColumnSourceType == "System.Int32")
                    {
                        itemValue = Int32.Parse(itemValue.ToString());
                    }

                    // The target column name, with its first letter upper-cased, is the name
                    // passed to SetValue.
                    value.SetValue(column.TargetColumn.FirstLetterToUpper(), itemValue);
                }
            }

            return value;

        }


        private double ConvertToDouble(object value)
        {
            if (value == null)
            {
                return 0.0;
            }

            if (value.GetType() == typeof(System.DBNull))
            {
                return 0.0;
            }

            if (value.GetType() == typeof(decimal))
            {
                return Decimal.ToDouble((decimal)value);
            }

            return Convert.ToDouble(value);
        }
    }
}
