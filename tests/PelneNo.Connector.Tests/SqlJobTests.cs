/*
 * Tests the SQL data importer: the row mapper that turns a DataTable into data values, the
 * bit-status preprocessors, connection string selection, and the update-policy time period. It
 * also runs a full SqlJob through the stub fixture while SQL Server cannot be reached. Before
 * mapping, the mapper test reads the data source's list elements and their items from the stub
 * API, because list columns are resolved against them. The mapper also adds a missing list item
 * through that same API.
 */
using System.Data;
using Microsoft.Extensions.Logging.Abstractions;
using PelneNo.Connector.Common.JobConfig;
using PelneNo.Connector.Common.Mapping;
using PelneNo.Jobs.SqlDataImporter;
using PelneNo.Jobs.SqlDataImporter.JobParts;
using PelneNo.Jobs.SqlDataImporter.JobParts.Processing;
using PelneNo.Jobs.SqlDataImporter.JobParts.Processing.DaldevikBitmap;
using PelneNo.Model.Integration;
using PelneNo.Model.Integration.Sql;
using PelneNo.Model.Jobs;
using PelneNo.Stubs;

namespace PelneNo.Connector.Tests;

public class SqlJobTests(StubFixture stub) : IClassFixture<StubFixture>
{
    /// <summary>
    /// Builds one column mapping. Only the project column sets a source type, and only the status
    /// column sets a preprocessor.
    /// </summary>
    private static ColumnDataSourceMapping Column(string source, string targetType, string target, string sourceType = null, string preprocessor = null) =>
        new() { ColumnSourceName = source, TargetType = targetType, TargetColumn = target, ColumnSourceType = sourceType, Preprocessor = preprocessor };

    [Fact]
    public async Task Mapper_MapsRowsToValues_WithTimeZoneListsProjectsAndPreprocessors()
    {
        // The date and time columns both target valueDate and are combined, then converted from
        // Oslo time to UTC. The project column is read as System.Int32.
        var mapping = new SqlToDataSourceConfig
        {
            DataSourceId = 40, TimeZone = "Europe/Oslo", ColumnMappings =
            [
                Column("ProdDate", "date", "valueDate"), Column("ProdTime", "time", "valueDate"), Column("Quantity", "value", "value"),
                Column("Machine", "list", "dimension"), Column("Project", "project", "projectId", "System.Int32"),
                Column("Status", "text", "dimension2", preprocessor: "tapping_datalist"), Column("Comment", "description", "description"),
            ],
        };
        var table = new DataTable();
        foreach (var (name, type) in new[] { ("ProdDate", typeof(DateTime)), ("ProdTime", typeof(int)), ("Quantity", typeof(decimal)),
                     ("Machine", typeof(string)), ("Project", typeof(int)), ("Status", typeof(string)), ("Comment", typeof(string)) })
            table.Columns.Add(name, type);
        // The time integer reads as HHmmss: 71122 is 07:11:22 Oslo time, which is 06:11:22 UTC in
        // March (UTC+1). The 300-character comment tests the length cut.
        table.Rows.Add(new DateTime(2024, 3, 1), 71122, 12.5m, "M1", 7, "16777216", new string('x', 300));
        // 160648 is 16:06:48 local, which is 14:06:48 UTC in July (UTC+2). The status value
        // 16777220 is (1 << 24) | 4, which the theory below maps to Flushed.
        table.Rows.Add(new DateTime(2024, 7, 1), 160648, 3m, "Filler 2", 8, "16777220", "ok");
        // 512 is 00:05:12 on 2 July, which falls on 1 July in UTC. The null project stays null,
        // and "Filler 9" is not yet an item of the list.
        table.Rows.Add(new DateTime(2024, 7, 2), 512, 4m, "Filler 9", DBNull.Value, "16777216", DBNull.Value);
        // int.MinValue sets only bit 31, which has no import status, so this row is skipped.
        table.Rows.Add(new DateTime(2024, 7, 3), 120000, 5m, "M1", 7, "-2147483648", "no import status: skipped");
        // A row without a date is dropped, so five rows give three values.
        table.Rows.Add(DBNull.Value, 120000, 6m, "M1", 7, "16777216", "no date: fails");

        // Fetches the data list behind each list element of the data source, and pairs it with its
        // source column for the mapper.
        var api = stub.CreateService().ApiClient.Version1;
        var dataSource = await api.Datasources.GetDataSource(mapping.DataSourceId);
        var lists = new List<DataListMappingContainer>();
        foreach (var element in dataSource.Elements.Where(e => e.Type == "list"))
            lists.Add(new DataListMappingContainer(element.SourceColumn, element.DataListId.Value, await api.Datalists.GetItemsForList(element.DataListId.Value)));

        var values = await new DataRowValueMapper(mapping, lists, api, NullLogger.Instance).MapValues(table);

        // The mapper is expected to have created "Filler 9" in list 40, placed after the existing
        // items with sort order 3.
        var created = (await api.Datalists.GetItemsForList(40)).Single(i => i.Name == "Filler 9");
        Assert.Equal(3, values.Count);
        Assert.Equal([new DateTime(2024, 3, 1, 6, 11, 22), new DateTime(2024, 7, 1, 14, 6, 48), new DateTime(2024, 7, 1, 22, 5, 12)],
            values.Select(v => v.ValueDate));
        Assert.Equal([12.5, 3, 4], values.Select(v => v.Value));
        // M1 and Filler 2 resolve to the existing item ids 401 and 402; the third row gets the new
        // item's id.
        Assert.Equal(["401", "402", created.Id.ToString()], values.Select(v => v.Dimension));
        Assert.Equal(3, created.SortOrder);
        Assert.Equal([7, 8, null], values.Select(v => v.ProjectId));
        Assert.Equal(["1 - In Production", "8 - Flushed", "1 - In Production"], values.Select(v => v.Dimension2));
        Assert.Equal(255, values[0].Description.Length);
    }

    /// <summary>
    /// The status is a 32-bit field. The lowest active bit that has an import status gives the
    /// number and name, as (1 &lt;&lt; 24) | 4 shows: bit 2 wins with Flushed. Bit 20 alone or bit
    /// 31 alone has no import status.
    /// </summary>
    [Theory]
    [InlineData(1 << 24, 24, 1, "In Production")]
    [InlineData((1 << 24) | 4, 2, 8, "Flushed")]
    [InlineData(1 << 28, 28, 5, "Emptying")]
    [InlineData(int.MinValue, 31, null, null)]
    [InlineData(1 << 20, 20, null, null)]
    public void TappingPreprocessors_TakeTheFirstImportedStatusOfTheBits(int status, int lowestBit, int? number, string name)
    {
        // GetStatus gives one entry per bit, all 32, each with an Index and an IsActive flag.
        var bits = BitStatusConverter.GetStatus(status);
        Assert.Equal(32, bits.Count);
        Assert.Equal(lowestBit, bits.First(b => b.IsActive).Index);
        Assert.Equal(number, BitStatusConverter.GetImportStatus(status)?.Number);

        // The value preprocessor takes a long and yields the number. The list preprocessor takes
        // an int and yields "number - name". Both are invalid when there is no import status.
        var value = ColumnPreprocessors.Process("tapping_value", (long)status);
        var listItem = ColumnPreprocessors.Process("tapping_datalist", status);
        Assert.Equal(number != null, value.IsValid);
        Assert.Equal(number != null, listItem.IsValid);
        Assert.Equal(number, (int?)value.Value);
        Assert.Equal(number == null ? null : $"{number} - {name}", listItem.Value);
    }

    /// <summary>
    /// Names match case-insensitively. A null, empty or unknown name falls back to the first entry,
    /// and a config with no entries gives an empty string.
    /// </summary>
    [Theory]
    [InlineData("second", "B")]
    [InlineData("SECOND", "B")]
    [InlineData(null, "A")]
    [InlineData("", "A")]
    [InlineData("unknown", "A")]
    public void ConnectionString_IsChosenByName_ElseTheFirst(string name, string expected)
    {
        var config = new SqlConfig { ConnectionStrings = [new() { Name = "First", ConnectionString = "A" }, new() { Name = "Second", ConnectionString = "B" }] };
        Assert.Equal(expected, SqlConnectionStringResolver.Resolve(config, name));
        Assert.Equal("", SqlConnectionStringResolver.Resolve(new SqlConfig(), name));
    }

    /// <summary>
    /// Days goes back 2, from 10 March noon to 8 March noon. Every other unit goes back 7 of that
    /// unit, and None leaves From equal to now.
    /// </summary>
    [Theory]
    [InlineData(MappingUpdatePolicyIntervalUnit.Days, "2024-03-08 12:00:00")]
    [InlineData(MappingUpdatePolicyIntervalUnit.Hours, "2024-03-10 05:00:00")]
    [InlineData(MappingUpdatePolicyIntervalUnit.Minutes, "2024-03-10 11:53:00")]
    [InlineData(MappingUpdatePolicyIntervalUnit.Seconds, "2024-03-10 11:59:53")]
    [InlineData(MappingUpdatePolicyIntervalUnit.None, "2024-03-10 12:00:00")]
    public void TimePeriodByPolicy_GoesBackTheIntervalInItsUnit(MappingUpdatePolicyIntervalUnit unit, string from)
    {
        var now = new DateTime(2024, 3, 10, 12, 0, 0);
        var period = TimePeriodIntegration.GetTimePeriodByPolicy(now, unit, unit == MappingUpdatePolicyIntervalUnit.Days ? 2 : 7);
        Assert.Equal((DateTime.Parse(from), now), (period.From, period.To));
    }

    /// <summary>
    /// The job's part fails on the SQL read, but the job itself still finishes. The part's
    /// exception is stored on its error log entry.
    /// </summary>
    [Fact]
    public async Task SqlJob_ReadsItsPart_AndLogsThePartsFailure_WhenSqlServerIsNotReachable()
    {
        var job = new Job { Id = 40, Name = "SQL production import", Enabled = true, ConnectorId = Guid.Parse(StubFixture.ConnectorId), JobType = new JobType { ClassName = "SqlJob" } };
        await stub.RunJobOnce(job);
        // RunJobOnce returns at the first finished or failed message, and the part's jobFailed
        // comes before the job's jobFinished. This second wait makes sure the full log is present.
        await StubFixture.WaitFor(() => stub.LogMessages(40).Contains("jobFinished: Job finished"));

        var log = stub.LogMessages(40);
        // The part runs inside the job between "Run jobPart" and "Complated jobPart", and its
        // failure does not turn the job's end into jobFailed.
        Assert.Equal(["jobStarted: Job started", "information: Run jobPart: Production per machine", "jobStarted: JobPart 'Production per machine' started",
            "information: Jobmapping sucessfully parsed. UpdatePolicy=MAXIMUM_VALIDITY_PERIOD", "error: SqlJobPart, see error log",
            "jobFailed: JobPart 'Production per machine' failed", "information: Complated jobPart: Production per machine", "jobFinished: Job finished"], log);
        var error = stub.State["logMessages"].Single(m => PelneNoState.Text(m, "message") == "SqlJobPart, see error log");
        Assert.Contains("SqlException", PelneNoState.Text(error, "exception"));
        Assert.Contains("SqlDataService.GetData", PelneNoState.Text(error, "exception"));
        // The failure happens at GetData, so nothing is written to data source 40.
        Assert.Equal(0, stub.Count("dataValues", v => PelneNoState.Number(v, "dataSourceId") == 40));
    }
}
