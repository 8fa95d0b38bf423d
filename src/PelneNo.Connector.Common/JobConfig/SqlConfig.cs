/*
 * Named connection strings, which GetSqlConfig fills from the ConnectionStrings section; the list
 * starts empty.
 */
using System.Collections.Generic;

namespace PelneNo.Connector.Common.JobConfig;

public class SqlConfig
{
    public List<SqlConnectionStringSetting> ConnectionStrings { get; set; } = new();
}

public class SqlConnectionStringSetting
{
    public string Name { get; set; }
    public string ConnectionString { get; set; }
}
