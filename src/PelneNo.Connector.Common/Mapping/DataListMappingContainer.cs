/*
 * Pairs a column name with a data list id and that list's items, all set from the primary
 * constructor and still settable afterwards.
 */
using System.Collections.Generic;

using PelneNo.Api.Model.V1;

namespace PelneNo.Connector.Common.Mapping;

public class DataListMappingContainer(string column, int listId, List<DataListItem> items)
{
    public string Column { get; set; } = column;
    public int ListId { get; set; } = listId;
    public List<DataListItem> Items { get; set; } = items;
}
