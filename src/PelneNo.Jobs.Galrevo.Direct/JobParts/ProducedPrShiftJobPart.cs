/*
 * Runs one job part that pulls produced quantities from the direct service day by day, working
 * backwards from today, and replaces that day's stored data values through the public API. For
 * each day it fetches totals by resource and by machine, either per configured shift or for the
 * whole day. It passes each result to the DataListSyncer, turns the rows into DataValue items
 * through ValueService, and then batch-replaces the day's date range. Any exception ends the run
 * and marks the part failed.
 */
using PelneNo.Api.Client;
using PelneNo.Api.Client.Internal.Abstractions;
using PelneNo.Api.Model.V1;
using PelneNo.Connector.Common.Extensions;
using PelneNo.Jobs.Galrevo.Direct.Model;
using PelneNo.Model.Jobs;
using Microsoft.Extensions.Logging;

namespace PelneNo.Jobs.Galrevo.Direct.JobParts; 
public class ProducedPrShiftJobPart {
    private readonly ILogger _backendLogger;
    private readonly JobPartLogger _jobPartLogger;
    private readonly PublicApiVersion1 _publicApiVersion1;
    private readonly IDirectService _directService;
    private readonly PelneNo.Model.Jobs.JobPart _jobPart;
    private readonly ProducedPerResourceJobConfig jobConfig;
    
    public ProducedPrShiftJobPart(ILogger backendLogger, JobLogger jobLogger, PublicApiVersion1 publicApiVersion1, IDirectService directService, JobPart jobPart, ProducedPerResourceJobConfig jobConfig) {
        _backendLogger = backendLogger;
        _jobPartLogger = jobLogger.CreateJobPartLogger(jobPart);
        _publicApiVersion1 = publicApiVersion1;
        _directService = directService;
        _jobPart = jobPart;
        this.jobConfig = jobConfig;
    }

    /// <summary>
    /// Reports Started first, then Finished or Failed. Exceptions inside the try are logged to the
    /// job part log and not rethrown.
    /// </summary>
    public async Task Execute() {
        _backendLogger.LogInformation("Starting ProducedPrShiftJobPart");
        await _jobPartLogger.Started();

        try {
            _backendLogger.LogInformation("Start processing jobPart :" + _jobPart.Name);
            // A zero DataSourceId fails the part with a log entry instead of writing values to
            // source 0.
            if (jobConfig.DataSourceId == 0) {
                await _jobPartLogger.Error("Missing DataSourceId from config", null);
                await _jobPartLogger.Failed();
                return;
            }

            await _jobPartLogger.Information($"DataSourceId={jobConfig.DataSourceId}");
            DataListSyncer datalistSyncer = new DataListSyncer(_publicApiVersion1, jobConfig);
            // Loaded once before the loop. The same syncer is passed to every SyncDataList and
            // CreateDataValues call on all days.
            await datalistSyncer.Load();

            var valueService = new ValueService(jobConfig);
            
            // This is the local date without time. Each loop pass steps it back one day, so today
            // is processed first.
            var currentDate = DateTime.Now.Date;

            // UpdatePolicyInterval counts passes, not weekdays, and a skipped weekend day still
            // uses one. For example, an interval of 3 starting on a Monday writes Monday, then
            // spends the other two passes skipping Sunday and Saturday.
            for (int i=0; i < jobConfig.UpdatePolicyInterval; i++)
            {
                if (jobConfig.SkipWeekend)
                {
                    if (currentDate.DayOfWeek == DayOfWeek.Saturday || currentDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        // The date must move back before continue, because continue skips the
                        // decrement at the end of the loop body.
                        currentDate = currentDate.AddDays(-1.0);
                        continue;
                    }
                }
                
                // These lists are new for each day. The two row lists are also cleared after each
                // shift.
                List<ProducedPrShift> allShiftData = new (); 
                List<ProducedByMachinePrShift> allMachineShiftData = new();
                List<DataValue> dataValues = new List<DataValue>();

                if (jobConfig.UseShift)
                {
                    // UseShift expects ShiftConfig to be set, and each configured shift is fetched
                    // and turned into values in turn.
                    foreach (Shift shift in jobConfig.ShiftConfig!.Shifts)
                    {
                        var shiftRequest = new DateWithShiftRequest(currentDate, shift.ShiftStart, shift.ShiftEnd);

                        // Check if the shift is overrunning into next day
                        if (shift.ShiftEndsOnNextDay)
                        {
                            // The first request for a next-day shift stops at midnight on
                            // currentDate, with its end passed as 00:00:00. For example,
                            // 22:00–06:00 becomes 22:00–00:00 on currentDate here, and the request
                            // below adds 00:00–06:00 on the next day.
                            shiftRequest = new DateWithShiftRequest(currentDate, shift.ShiftStart, new TimeSpan(0, 0, 0));
                        }
                        
                        await _jobPartLogger.Information($"Direct - Retrieving shift {shift.Identifier} - date: {currentDate.Date}, start: {shift.ShiftStart},  end:  {shiftRequest.ShiftEnd} ");

                        var shiftData = await _directService.GetProducedPrShift(shiftRequest);
                        allShiftData.AddRange(shiftData.Resources);
                        // Every fetched result goes through the syncer before CreateDataValues
                        // runs for this shift.
                        await datalistSyncer.SyncDataList(shiftData);
                        await _jobPartLogger.Information($"Values retrieved: Ressurs {shiftData.Resources.Count}");
                        
                        var machineData = await _directService.GetProducedByMachinePrShift(shiftRequest);
                        allMachineShiftData.AddRange(machineData.Machines);
                        await datalistSyncer.SyncDataList(machineData);
                        await _jobPartLogger.Information($"Values retrieved: Machine {machineData.Machines.Count}");

                        // If shift overrunning into next day, get data and add it
                        if (shift.ShiftEndsOnNextDay)
                        {
                            // This covers the part of the shift after midnight on the following
                            // date. Its rows join the same lists as the first part.
                            var overRunningShiftRequest = new DateWithShiftRequest(currentDate.AddDays(1), new TimeSpan(0, 0,0), shift.ShiftEnd);
                            await _jobPartLogger.Information($"Direct - Retrieve overruning for shift {shift.Identifier} - date: {overRunningShiftRequest.Date}, start: {overRunningShiftRequest.ShiftStart},  end:  {overRunningShiftRequest.ShiftEnd} ");
                            var overRunningShiftData = await _directService.GetProducedPrShift(overRunningShiftRequest);
                            await _jobPartLogger.Information($"Values retrieved: Resources - {overRunningShiftData.Resources.Count}");
                            allShiftData.AddRange(overRunningShiftData.Resources);
                            await datalistSyncer.SyncDataList(overRunningShiftData);
                            
                            var overRunningMachineData = await _directService.GetProducedByMachinePrShift(overRunningShiftRequest);
                            await _jobPartLogger.Information($"Values retrieved: Machine - {overRunningMachineData.Machines.Count}");
                            allMachineShiftData.AddRange(overRunningMachineData.Machines);
                            await datalistSyncer.SyncDataList(overRunningMachineData);
                        }

                        // Both parts of a next-day shift are in the lists at this point.
                        // MergeResults therefore sums a resource or machine seen on both dates
                        // into one value dated currentDate.
                        var dataValuesForShift = valueService.CreateDataValues(currentDate, allShiftData, allMachineShiftData, shift, jobConfig, datalistSyncer);
                        dataValues.AddRange(dataValuesForShift);

                        // The lists are cleared so the next shift starts empty, while dataValues
                        // keeps collecting values across all shifts of the day.
                        allShiftData.Clear();
                        allMachineShiftData.Clear();
                    }

                    // The replace range is the calendar day of currentDate, 00:00:00 to 23:59:59,
                    // converted to UTC with the configured time zone. Every value is stamped with
                    // currentDate, so it falls inside this range.
                    var startDate = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day);
                    
                    var endDate = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, 23, 59, 59);
                    await _jobPartLogger.Information($"Batch replacing values in PelneNo. Values {dataValues.Count}: for dateRange: {startDate} - {endDate}");
                    // Called once per day with the values from all shifts together.
                    await _publicApiVersion1.DataValues.BatchReplace(jobConfig.DataSourceId, dataValues, startDate.ConvertToUtc(jobConfig.TimeZone), endDate.ConvertToUtc(jobConfig.TimeZone));
                    dataValues.Clear();
                }
                else
                {
                    // Without shifts, one request covers 00:00:00 to 23:59:59, and the values get
                    // no shift dimension.
                    var shiftRequest = new DateWithShiftRequest(currentDate, new TimeSpan(0, 0,0), new TimeSpan(23, 59, 59));
                    var data = await _directService.GetProducedPrShift(shiftRequest);
                    allShiftData.AddRange(data.Resources);
                    await datalistSyncer.SyncDataList(data);
                    
                    var machineData = await _directService.GetProducedByMachinePrShift(shiftRequest);
                    await _jobPartLogger.Information($"Values retrieved: Machine {machineData.Machines.Count}");
                    allMachineShiftData.AddRange(machineData.Machines);
                    await datalistSyncer.SyncDataList(machineData);

                    var dataValuesForShift = valueService.CreateDataValues(currentDate, allShiftData, allMachineShiftData, null, jobConfig, datalistSyncer);
                    var startDate = currentDate;
                    // The range ends at 23:59:00, one minute before the next midnight.
                    var endDate = currentDate.AddDays(1).AddMinutes(-1);
                    await _publicApiVersion1.DataValues.BatchReplace(jobConfig.DataSourceId, dataValuesForShift, startDate.ConvertToUtc(jobConfig.TimeZone), endDate.ConvertToUtc(jobConfig.TimeZone));

                    allShiftData.Clear();
                    allMachineShiftData.Clear();
                }
                
                // Step back one day for the next pass.
                currentDate = currentDate.AddDays(-1.0);
            }
            
            await _jobPartLogger.Finished();
        } catch (Exception ex) {
            // A failure on any day stops the remaining days. Days already replaced stay written.
            await _jobPartLogger.Error("ProducedPrShiftJobPart, see error log", ex);
            await _jobPartLogger.Failed();
        }
    }
}
