/*
 * Pairs a column name with its groups; both come from the primary constructor and stay settable.
 */
using System.Collections.Generic;

using PelneNo.Api.Model.V1.Groups;

namespace PelneNo.Connector.Common.Mapping;

public class GroupMappingContainer(string column, List<Group> items)
{
    public string Column { get; set; } = column;
    public List<Group> Items { get; set; } = items;
}
