/*
 * Keeps the resource, subresource and shift data lists in step with the identifiers seen in API
 * results. Load reads the current lists and must run before either public SyncDataList, which
 * extends those lists. Missing identifiers are created through the public API and appended to the
 * cached list.
 */
using PelneNo.Api.Client;
using PelneNo.Api.Model.V1;
using PelneNo.Jobs.Galrevo.Direct.JobParts;

namespace PelneNo.Jobs.Galrevo.Direct.Model
{
    public class DataListSyncer
    {
        private readonly PublicApiVersion1 publicApiVersion1;
        private readonly ProducedPerResourceJobConfig jobConfig;

        public DataListSyncer(PublicApiVersion1 publicApiVersion1, ProducedPerResourceJobConfig config)
        {
            this.publicApiVersion1 = publicApiVersion1;
            jobConfig = config;
        }
        public List<DataListItem> ResourceList { get; private set; }
        public List<DataListItem> SubResourceList { get; private set; }

        public List<DataListItem> ShiftList { get; private set; }

        public async Task Load()
        {
            ResourceList = await publicApiVersion1.Datalists.GetItemsForList(jobConfig.ResourceListId);
            SubResourceList = await publicApiVersion1.Datalists.GetItemsForList(jobConfig.SubResourceListId);
            // Shift lists are optional; when configured, every shift identifier from the config is
            // created in the list if absent.
            if (jobConfig.ShiftConfig != null)
            {
                ShiftList = await publicApiVersion1.Datalists.GetItemsForList(jobConfig.ShiftConfig.ShiftListId);
                ShiftList = await SyncDataList(jobConfig.ShiftConfig.ShiftListId, ShiftList, jobConfig.ShiftConfig.Shifts.Select(s => s.Identifier).ToList());
            }
        }

        public async Task SyncDataList(ProducedPrShiftResult dataResult)
        {
            ResourceList = await SyncDataList(jobConfig.ResourceListId, ResourceList, dataResult.Resources.Select(r => r.Resource).Distinct().ToList());
            SubResourceList = await SyncDataList(jobConfig.SubResourceListId, SubResourceList, dataResult.Resources.Select(r => r.SubResource).Distinct().ToList());
        }

        public async Task SyncDataList(ProducedByMachinePrShiftResult dataResult)
        {
            // Machine names go into the resource list, since there is no subresource here.
            ResourceList = await SyncDataList(jobConfig.ResourceListId, ResourceList, dataResult.Machines.Select(r => r.Machine).Distinct().ToList());
        }



        private async Task<List<DataListItem>> SyncDataList(int dataListId, List<DataListItem> list, List<string> identifiers)
        {

            // Null or empty identifiers are dropped, the rest are trimmed, uppercased and
            // deduplicated, and existing items are matched the same way. For example, [" a", "A",
            // null, "b"] against a list holding "B " leaves only "A" to create.
            var newItems = identifiers
                .Where(i => !string.IsNullOrEmpty(i))
                .Select(i => i.Trim().ToUpper())
                .Distinct()
                .Where(i => !list.Any(l => l.Identifier.Trim().ToUpper() == i))
                .ToList();
            foreach (var item in newItems)
            {
                var newDataListItem = new DataListItem()
                {
                    Identifier = item,
                    Name = item,
                };
                // The item returned by the API is appended, not the local one, so later
                // comparisons see the stored identifier.
                var createdResult = await publicApiVersion1.Datalists.CreateDataListItem(dataListId, newDataListItem);
                list.Add(createdResult);
            }
            // The same list instance passed in is changed in place and returned.
            return list;
        }
    }


}
