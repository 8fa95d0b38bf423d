/*
 * Turns fetched production rows into DataValue records for the public API. Rows are first summed
 * per resource and sub-resource, or per machine. Each total then takes Number or Number2 according
 * to the alternate-number checkers built from config. Its dimensions are resolved to data list
 * item ids from the syncer's lists, and Dimension3 holds the shift item id when a shift is given.
 */
using PelneNo.Api.Model.V1;
using PelneNo.Connector.Common.Extensions;
using PelneNo.Jobs.Galrevo.Direct.JobParts;

namespace PelneNo.Jobs.Galrevo.Direct.Model;

public class ValueService
{
    private readonly ProducedPerResourceJobConfig config;
    private readonly AlternateNumberChecker alternateChecker;
    private readonly MachineAlternateNumberChecker machineAlternateNumberChecker;
    
    public ValueService(ProducedPerResourceJobConfig config)
    {
        this.config = config;
        alternateChecker = new AlternateNumberChecker(config.AlternativeNumbers);
        machineAlternateNumberChecker = new MachineAlternateNumberChecker(config.MachineAlternativeNumbers);
    }
    
    /// <summary>
    /// Sums rows with equal Resource and SubResource into the first such row, keeping first-seen
    /// order. The first row object is reused and added to, so input rows change. For example,
    /// (A,x,5) and (A,x,3) give one row (A,x,8).
    /// </summary>
    public List<ProducedPrShift> MergeResults(List<ProducedPrShift> dataResult)
    {
        List<ProducedPrShift> sumList = new List<ProducedPrShift>();
        foreach (var producedPrShift in dataResult)
        {
            var mergeTarget = sumList.FirstOrDefault(r => r.Resource == producedPrShift.Resource && r.SubResource == producedPrShift.SubResource);
            if (mergeTarget != null)
            {
                mergeTarget.Number += producedPrShift.Number;
                mergeTarget.Number2 += producedPrShift.Number2;
                mergeTarget.Defective += producedPrShift.Defective;
                mergeTarget.Defective2 += producedPrShift.Defective2;
            }
            else
            {
                sumList.Add(producedPrShift);
            }
        }

        return sumList;
    }
    
    /// <summary>
    /// Applies the same summing, keyed by Machine alone.
    /// </summary>
    public List<ProducedByMachinePrShift> MergeResults(List<ProducedByMachinePrShift> dataResult)
    {
        List<ProducedByMachinePrShift> sumList = new List<ProducedByMachinePrShift>();
        foreach (var producedPrShift in dataResult)
        {
            var mergeTarget = sumList.FirstOrDefault(r => r.Machine == producedPrShift.Machine);
            if (mergeTarget != null)
            {
                mergeTarget.Number += producedPrShift.Number;
                mergeTarget.Number2 += producedPrShift.Number2;
                mergeTarget.Defective += producedPrShift.Defective;
                mergeTarget.Defective2 += producedPrShift.Defective2;
            }
            else
            {
                sumList.Add(producedPrShift);
            }
        }

        return sumList;
    }
    
    public List<DataValue> CreateDataValues(DateTime date, List<ProducedPrShift> produced, List<ProducedByMachinePrShift> producedPrMachine, Shift? shift, ProducedPerResourceJobConfig jobConfig, DataListSyncer listSyncer)
    {
        var dataValues = new List<DataValue>();
        

            var merged = MergeResults(produced);
            var mergedByMachine = MergeResults(producedPrMachine);

            foreach (var item in merged)
            {
                // This stays null when no shift is given, which leaves Dimension3 null.
                string shiftIdentifier = null;
                var number = item.Number;
                // The checker built from config.AlternativeNumbers decides per merged row whether
                // Number2 is used instead of Number.
                if (alternateChecker.ShouldUseAlternateNumber(item))
                {
                    number = item.Number2;
                }
                
                if (shift != null)
                {
                    shiftIdentifier = GetMatchingListItem(listSyncer.ShiftList, shift.Identifier);
                }
                
                // Every value is dated at the start of the given date, converted to UTC, whichever
                // shift or next-day part it came from.
                var dataValue = new DataValue()
                {
                    DataSourceId = jobConfig.DataSourceId,
                    ValueDate = date.ConvertToUtc(jobConfig.TimeZone),
                    Value = number,
                    Dimension = GetMatchingListItem(listSyncer.ResourceList, item.Resource),
                    Dimension2 = GetMatchingListItem(listSyncer.SubResourceList, item.SubResource),
                    Dimension3 = shiftIdentifier,
                };
                dataValues.Add(dataValue);
            }
            
            foreach (var item in mergedByMachine)
            {
                string shiftIdentifier = null;
                var number = item.Number;
                if (machineAlternateNumberChecker.ShouldUseAlternateNumber(item))
                {
                    number = item.Number2;
                }
                
                if (shift != null)
                {
                    shiftIdentifier = GetMatchingListItem(listSyncer.ShiftList, shift.Identifier);
                }
                
                // Machine names are looked up in the resource list and stored in Dimension.
                // Dimension2 is left unset.
                var dataValue = new DataValue()
                {
                    DataSourceId = jobConfig.DataSourceId,
                    ValueDate = date.ConvertToUtc(jobConfig.TimeZone),
                    Value = number,
                    Dimension = GetMatchingListItem(listSyncer.ResourceList, item.Machine),
                    Dimension3 = shiftIdentifier,
                };
                
                dataValues.Add(dataValue);
            }

        return dataValues;
    }

    /// <summary>
    /// Matches ignoring case and surrounding spaces, so " ab " matches "AB", and returns the first
    /// matching item's Id as text. A null identifier or no match gives an empty string, and the
    /// value is still written with an empty dimension.
    /// </summary>
    private string GetMatchingListItem(List<DataListItem> list, string identifier)
    {
        if (identifier == null)
        {
            return "";
        }
        
        var item = list.Find(i => i.Identifier.Trim().ToUpper() == identifier.Trim().ToUpper());
        if (item != null)
        {
            return item.Id.ToString();
        }
        
        return "";
    }
}
