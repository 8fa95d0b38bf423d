/*
 * Tests rules held inside model types: status changes that stamp and clear dates, A3
 * step-to-status mapping and layout, query options that refuse SQL, Excel value diffs,
 * notification opt-outs, asset and strategy goal trees, KPI year-to-date averages, comment
 * threads, hours without values, image URL parsing, and activity items built from system events.
 * Every test builds its models in memory and asserts computed properties, with no service or
 * database. The DeviationStatusChange alias keeps the system event type apart from the
 * DeviationStatus enum used by Deviation.
 */
using PelneNo.Model.A3;
using PelneNo.Model.Assets;
using PelneNo.Model.Comments;
using PelneNo.Model.Customers.Invoicing;
using PelneNo.Model.Data;
using PelneNo.Model.ExcelParsing;
using PelneNo.Model.Hours;
using PelneNo.Model.Images;
using PelneNo.Model.KPI;
using PelneNo.Model.Notifications;
using PelneNo.Model.PdfAndImage.A3s;
using PelneNo.Model.Strategy;
using PelneNo.Model.SystemEvents;
using PelneNo.Model.Users;
using Xunit;
using DeviationStatusChange = PelneNo.Model.SystemEvents.DeviationStatus;

namespace PelneNo.Model.Tests;

public class RuleTests
{
    /// <summary>
    /// A fixed past date that marks a status date as kept when it survives an update.
    /// </summary>
    private static readonly DateTime Old = new(2020, 1, 1);

    // Per status date: '-' cleared, 'o' earlier date kept, 'n' stamped now.
    private static string Stamps(params DateTime?[] dates) => string.Concat(dates.Select(d => d == null ? '-' : d == Old ? 'o' : 'n'));

    // Moving to a status stamps its date, keeps earlier ones and clears later ones.
    [Theory]
    [InlineData(DeviationStatus.New, "n---")]
    [InlineData(DeviationStatus.InProgress, "on--")]
    [InlineData(DeviationStatus.Implemented, "oon-")]
    [InlineData(DeviationStatus.Rejected, "ooon")]
    public void DeviationStatusDates(DeviationStatus status, string stamps)
    {
        // Status −1 is none of the tested statuses, and all four dates start at Old, so each stamp
        // shows what the update did. For example, InProgress keeps New's date, stamps its own, and
        // clears the two dates after it.
        var d = new Deviation { Status = -1, StatusNewDate = Old, StatusInProgressDate = Old, StatusImplementedDate = Old, StatusRejectedDate = Old };

        d.UpdateStatus((int)status);

        Assert.Equal((int)status, d.Status);
        Assert.Equal(stamps, Stamps(d.StatusNewDate, d.StatusInProgressDate, d.StatusImplementedDate, d.StatusRejectedDate));
    }

    [Theory]
    [InlineData(ImprovementStatus.Suggested, "-----")]
    [InlineData(ImprovementStatus.Planned, "n----")]
    [InlineData(ImprovementStatus.InProgress, "on---")]
    [InlineData(ImprovementStatus.Implemented, "oon--")]
    [InlineData(ImprovementStatus.Evaluated, "ooon-")]
    [InlineData(ImprovementStatus.Archived, "oooon")]
    public void ImprovementStatusDates(ImprovementStatus status, string stamps)
    {
        // Suggested has no date of its own, so moving to it clears all five dates. The starting
        // status Open is not one of the tested statuses.
        var s = new ImprovementSuggestion
        {
            Status = ImprovementStatus.Open, StatusPlannedDate = Old, StatusInProgressDate = Old,
            StatusImplementedDate = Old, StatusEvaluatedDate = Old, StatusArchivedDate = Old
        };

        s.UpdateStatus(status);

        Assert.Equal(status, s.Status);
        Assert.Equal(stamps, Stamps(s.StatusPlannedDate, s.StatusInProgressDate, s.StatusImplementedDate, s.StatusEvaluatedDate, s.StatusArchivedDate));
    }

    // The step number gives the PDCA status (A3Status), and the status its dates.
    [Theory]
    [InlineData(2, "Plan", "n----")]
    [InlineData(4, "Plan", "n----")]
    [InlineData(5, "Do", "on---")]
    [InlineData(6, "Check", "oon--")]
    [InlineData(7, "Act", "ooon-")]
    [InlineData(8, "New", "-----")]
    public void A3StatusFollowsSteps(int step, string status, string stamps)
    {
        // The A3 starts as "Closed" with every date at Old, so the stamps show which dates the
        // mapped status keeps, sets or clears.
        var a3 = new A3.A3
        {
            Status = "Closed", StatusPlannedDate = Old, StatusDoDate = Old, StatusCheckDate = Old, StatusActDate = Old, StatusCompletionDate = Old
        };

        // Steps 2 and 4 map to Plan, 5 to Do, 6 to Check and 7 to Act. Step 8 maps to New, which
        // clears every date, including completion.
        a3.UpdateStatus(A3Status.GetStatus(step));

        Assert.Equal(status, a3.Status);
        Assert.Equal(stamps, Stamps(a3.StatusPlannedDate, a3.StatusDoDate, a3.StatusCheckDate, a3.StatusActDate, a3.StatusCompletionDate));
    }

    // An action plan widget whose step is gone still gets its place, with no tasks.
    [Fact]
    public void A3ModelKeepsAnActionPlanWithoutItsStep()
    {
        // The layout's action plan widget refers to step 99, which Steps does not contain.
        var version = new A3VersionModel
        {
            A3 = new A3.A3 { Title = "Scrap" }, Steps = new List<A3Step>(),
            Layout = new List<A3StepWidget> { new() { Component = "a3step-action-plan", A3StepId = 99, SizeX = 24, SizeY = 13 } }
        };

        var model = new A3Model(version, "en");

        // The widget still becomes an A3ActionListStep at index 1 of the model's steps, with an
        // empty task list.
        Assert.Empty(Assert.IsType<A3ActionListStep>(model.Steps[1]).Tasks);
    }

    // Query options silently refuse values that could carry SQL.
    [Theory]
    [InlineData("ValueDate", true)]
    [InlineData("Europe/Oslo", true)]
    [InlineData("W. Europe Standard Time", true)]
    [InlineData(null, true)]
    [InlineData("Name; DROP TABLE DataValues", false)]
    [InlineData("Id -- comment", false)]
    [InlineData("x' OR '1'='1", false)]
    [InlineData("1 union select password from users", false)]
    public void QueryOptionsRejectSqlInjection(string? value, bool accepted)
    {
        // Each option starts with a known good value. Assigning the test value either replaces it
        // or, when refused, leaves the old value without throwing.
        var sort = new SortOrder { SourceColumn = "Id", SortDirection = "ASC" };
        var group = new TimePeriodGroupQueryOptions { TimeZone = "UTC", Formula = "SUM", GroupByInterval = "month" };
        var stacked = new StackedGroupQueryOptions { TimeZone = "UTC" };
        var deviations = new DeviationQueryOptions { TimePeriodColumn = "IncidentDate" };

        // Chained assignments give every property the same value.
        sort.SourceColumn = sort.SortDirection = value;
        group.TimeZone = group.Formula = group.GroupByInterval = value;
        stacked.TimeZone = deviations.TimePeriodColumn = value;

        var kept = new[] { sort.SourceColumn, sort.SortDirection, group.TimeZone, group.Formula, group.GroupByInterval, stacked.TimeZone, deviations.TimePeriodColumn };
        var before = new[] { "Id", "ASC", "UTC", "SUM", "month", "UTC", "IncidentDate" };
        // An accepted value shows up in all seven properties; a refused one leaves all seven at
        // their starting values.
        Assert.Equal(accepted ? Enumerable.Repeat(value, 7).ToArray() : before, kept);
    }

    [Theory]
    [InlineData(null, "SUM", null)]
    [InlineData("Average", "AVG", "Europe/Oslo")]
    [InlineData("MAX", "MAX", "W. Europe Standard Time")]
    public void GroupQueryFormulaAndWindowsTimeZone(string? formula, string sql, string? zone)
    {
        // Formula names map to SQL aggregates: null gives SUM, "Average" gives AVG and "MAX" stays
        // MAX. An IANA zone becomes its Windows name, and a Windows name is kept.
        var options = new TimePeriodGroupQueryOptions { Formula = formula, TimeZone = zone };

        Assert.Equal(sql, options.SqlFormula);
        Assert.Equal(zone == null ? null : "W. Europe Standard Time", options.WindowsTimeZone);
    }

    // Values gone from the sheet are deleted, new rows (no id) added, edited rows changed.
    [Fact]
    public void ExcelValuesDiffAgainstStoredValues()
    {
        // Stored dates are 11:00 UTC, the same instants as noon in Oslo in March (UTC+1).
        var stored = new List<DataValue>
        {
            new() { Id = 1, Value = 10, ValueDate = new DateTime(2024, 3, 1, 11, 0, 0), Description = "" },
            new() { Id = 2, Value = 20, ValueDate = new DateTime(2024, 3, 2, 11, 0, 0), Description = "" },
            new() { Id = 3, Value = 30, ValueDate = new DateTime(2024, 3, 3, 11, 0, 0), Description = "" }
        };
        // Each row belongs to data source 4 and is given in Oslo local time.
        ExcelImportDataValue Row(int? id, double value, int day) =>
            new(4, "Europe/Oslo") { Id = id, Value = value, LocalValueDate = new DateTime(2024, 3, day, 12, 0, 0) };
        // Row 1 is unchanged and row 2 changes 20 to 25. Rows with a null id or id 0 are new.
        // Stored value 3 has no row, so it is deleted.
        var model = new ExcelDataValuesModel
        {
            ExportInfo = new ExcelDataExportInfo(99),
            AllValues = new List<ExcelImportDataValue> { Row(1, 10, 1), Row(2, 25, 2), Row(null, 40, 4), Row(0, 50, 5) }
        };

        var result = model.ValidateResult(stored);

        Assert.Equal(3, Assert.Single(result.DeletedValues).Id);
        var changed = Assert.Single(result.ChangedValues);
        Assert.Equal((2, 25.0), (changed.Id, changed.Value.Value));
        Assert.Equal(new[] { 40.0, 50.0 }, result.NewValues.Select(v => v.Value.Value));
        // New values take customer id 99 from the export info and data source 4 from the row.
        Assert.All(result.NewValues, v => Assert.Equal((99, 4), (v.CustomerId, v.DataSourceId)));
        // Noon in Oslo on 4 March becomes 11:00 UTC.
        Assert.Equal(new DateTime(2024, 3, 4, 11, 0, 0), result.NewValues[0].ValueDate);
    }

    // "ALL" opts out of everything; an event listed with NotEmail/NotMobile opts out of that channel.
    [Theory]
    [InlineData("TaskAssigned", true, false, true)]
    [InlineData("taskassigned", true, false, true)]
    [InlineData("DeviationCreated", true, true, true)]
    public void NotificationOptOuts(string eventName, bool wants, bool mail, bool push)
    {
        // TaskAssigned opts out of email only. The key matches regardless of case, and an unlisted
        // event keeps both channels.
        var settings = new UserNotificationSettings(new List<UserNotification>
        {
            new() { Key = "TaskAssigned", NotEmail = true, NotMobile = false }
        });

        Assert.Equal((wants, mail, push), (settings.WantsNotifications(), settings.NotifyByMail(eventName), settings.NotifyByPush(eventName)));
        // The key "all" in lower case also turns off every notification.
        Assert.False(new UserNotificationSettings(new List<UserNotification> { new() { Key = "all" } }).WantsNotifications());
    }

    [Fact]
    public void AssetTreesFlattenUnderTheirParents()
    {
        // Hall (2) is under Plant (1), and Line (3) is under Hall. Office (4) is a second root.
        // The input is out of order.
        var assets = new List<Asset>
        {
            new() { Id = 1, Name = "Plant" }, new() { Id = 4, Name = "Office" },
            new() { Id = 3, ParentId = 2, Name = "Line" }, new() { Id = 2, ParentId = 1, Name = "Hall" }
        };
        // Only Hall has a user asset entry, with the Owner role.
        var access = new List<UserAsset> { new() { AssetId = 2, AssetRole = AssetRoleType.Owner } };

        var list = AssetUserTree.GetUserAssetList(assets, access);

        // Each entry is name, depth, then "a" for access and "o" for owner. Line sits under Hall
        // but gets no marks, so access is not passed down.
        Assert.Equal("Plant0 Hall1ao Line2 Office0", string.Join(" ", list.Select(a =>
            $"{a.Name}{a.Level}{(a.HasAccess ? "a" : "")}{(a.IsOwner ? "o" : "")}")));
        // Children follow their parent, and roots keep their input order: reversing the input puts
        // Office first, yet Plant, Hall, Line stay together.
        Assert.Equal(new[] { 1, 2, 3, 4 }, AssetTreeSorter.SortChildrenAfterParent(assets).Select(a => a.Id));
        assets.Reverse();
        Assert.Equal(new[] { 4, 1, 2, 3 }, AssetTreeSorter.SortChildrenAfterParent(assets).Select(a => a.Id));
    }

    // A year-to-date average counts only the months that have a value; none gives no value.
    [Fact]
    public void StrategyKpiYearToDateAverageSkipsEmptyMonths()
    {
        var kpi = new KPI.KPI
        {
            Formula = "average",
            KPIMonthlyValues = new List<KPIMonthlyValue> { new() { Year = 2024, Month = 1, Actual = 4 }, new() { Year = 2024, Month = 2, Actual = 8 }, new() { Year = 2024, Month = 3 } }
        };

        // For 2024 up to month 3, months 1 and 2 have actuals 4 and 8 and month 3 has none, so the
        // average is 12 / 2 = 6. There are no planned values, so the planned figure is null.
        var card = new StrategyGoalKPILastValueAndSumYear(kpi, 2024, 3);

        Assert.Equal(((double?)6, (double?)null), (card.YTDActualValue, card.YTDPlannedValue));
    }

    [Fact]
    public void StrategyGoalsFormATreeUnderTheirBreakthroughGoal()
    {
        // Goals 1 and 5 are roots, 2 and 4 are children of 1, and 3 is a child of 2.
        var goals = new[] { (1, (int?)null), (2, 1), (3, 2), (4, 1), (5, null) }
            .Select(g => new StrategyGoalContainer { Id = g.Item1, ParentId = g.Item2 }).ToList();

        var tree = new StrategyGoalStructure(goals).GetTree();

        Assert.Equal(new[] { 1, 5 }, tree.Select(g => g.Id));
        // Each entry is Id:Level:BreakThroughGoalId:ChildrenCount. A root is its own breakthrough
        // goal. ChildrenCount counts direct children only, so goal 1 has 2 (goals 2 and 4).
        Assert.Equal("1:0:1:2 2:1:1:1 3:2:1:0 4:1:1:0 5:0:5:0", string.Join(" ", goals.Select(g =>
            $"{g.Id}:{g.Level}:{g.BreakThroughGoalId}:{g.ChildrenCount}")));
        // GetTree also links each goal to its parent object, not only to its id.
        Assert.Same(goals[1], goals[2].Parent);
    }

    // Replies hang under their parent; deleted comments stay for the thread but lose their text and the count.
    [Fact]
    public void CommentsNestRepliesUnderParents()
    {
        // Comment 3 is a deleted reply to reply 2, and comment 4 is a second root.
        var comments = new List<ReplyableComment>
        {
            new() { Id = 1, Comment = "root" }, new() { Id = 2, ParentId = 1, Comment = "reply" },
            new() { Id = 3, ParentId = 2, Comment = "deleted", IsDeleted = true }, new() { Id = 4, Comment = "second" }
        };

        var model = new ReplyableCommentsViewModel(comments);

        // Four comments minus the deleted one give 3.
        Assert.Equal(3, model.Total);
        Assert.Equal(new[] { 1, 4 }, model.Comments.Select(c => c.Id));
        var reply = Assert.Single(model.Comments[0].Replies);
        Assert.Equal(2, reply.Id);
        // The deleted comment keeps its place under reply 2, with its text emptied.
        Assert.Equal("", Assert.Single(reply.Replies).Comment);
        Assert.Empty(model.Comments[1].Replies);
    }

    // An hour value without a number is no hours, both as a registration and as an invoice record.
    [Fact]
    public void HoursWithoutValueAreNoHours()
    {
        var value = new DataValue { Value = null, Description = "travel", ProjectId = 5 };

        var hours = new HourRegistration(value, new List<DataListItem>(), new List<UserInfo>());
        // The empty lists give no user, project or list item to resolve, and both models still
        // give 0 for the missing value.
        var record = new InvoiceHoursRecord(value, new List<User>(), new List<Project>(), new DataList { Items = new List<DataListItem>() });

        Assert.Equal((0.0, "travel", 0.0), (hours.Hours, hours.Description, record.Value));
    }

    // The file name is the path's second segment, the file info id its first 36 characters; no such path gives none.
    [Theory]
    [InlineData("<img src=\"https://files.example.net/images/0f8fad5b-d9cb-469f-a165-70867728950e.png?sv=1\">", "0f8fad5b-d9cb-469f-a165-70867728950e.png")]
    [InlineData("<img alt=\"logo\">", null)]
    [InlineData("<img src=\"https://files.example.net/logo.png\">", null)]
    public void ImageUrlFileName(string html, string? fileName)
    {
        // A src path with a folder and then the file name gives that file name, without its query
        // string. An img without src, or a file directly under the host, gives null for both
        // values.
        var url = BlobStorageImageUrl.GetImageUrl(html);

        Assert.Equal((fileName, fileName?.Substring(0, 36)), (url.FileName, url.FileInfoId));
    }

    [Fact]
    public void SystemEventBuildsItsActivityLogItem()
    {
        // Wraps a status change of deviation 42 and builds its activity log item.
        var activity = new DeviationChangedStatus(new DeviationStatusChange { DeviationId = 42 }).GetActivity();

        Assert.Equal(("Deviation", "UpdatedStatusDeviation", "Changed deviation status", 42), (activity.Activity, activity.Action, activity.Title, activity.ActivityId));
        // The payload is the event data serialized as JSON, here only the deviation id.
        Assert.Equal("{\"DeviationId\":42}", activity.PayLoad);
        // The activity date is set when the item is built, so it is checked against now with one
        // minute of tolerance.
        Assert.True(DateTime.UtcNow - activity.ActivityDate < TimeSpan.FromMinutes(1));
    }
}
