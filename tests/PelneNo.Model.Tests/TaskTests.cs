/*
 * Unit tests for the task model. Task() builds a fixed sample task, and the tests pass it to
 * TaskGenerator.Repeat and Clone, to TaskRepeater's expansion over a date range and to
 * SetCreatedBy, then compare the results field by field with the sample's values. Task() returns a
 * new object on each call, so no test sees changes made by another. GetNextStatus is checked on
 * its own, and Date parses ISO strings with the invariant culture so expected dates don't depend
 * on the machine's locale.
 */
using System.Globalization;
using PelneNo.Model.Auditing;
using PelneNo.Model.Tasks;
using PelneNo.Model.Users;
using Xunit;
using TaskStatus = PelneNo.Model.Tasks.TaskStatus;

namespace PelneNo.Model.Tests;

public class TaskTests
{
    /// <summary>
    /// The acting user: its id and name are expected to replace the sample's CreatedByUser on
    /// repeated tasks.
    /// </summary>
    private static readonly UserInfo Me = new() { UserId = "u1", FullName = "Kari Nordmann" };

    /// <summary>
    /// The sample mixes values that should carry over (title, tags, categories) with values a copy
    /// should reset or recompute: stale counts 5/4/2, a deleted comment and a subtask already
    /// marked "OK".
    /// </summary>
    private static BoardTask Task() => new()
    {
        Id = 7, BoardId = 3, Title = "Check pump", Text = "weekly", Status = "OK", Color = "red", SiblingId = 9,
        RowCategoryId = 11, ColumnCategoryId = 12, ResponsibleUserId = "u2", ResponsibleUser = "Ola",
        BoardDate = new DateTime(2024, 1, 31, 8, 0, 0), StartTime = new DateTime(2024, 1, 29, 8, 0, 0),
        CreatedByUser = "someone else", AttachmentCount = 5, SubTaskCount = 4, SubTaskCompletedCount = 2,
        Tags = new List<TaskTag> { new() { BoardTaskId = 7, Tag = "safety" } },
        Comments = new List<BoardTaskComment> { new() { Comment = "kept" }, new() { Comment = "gone", IsDeleted = true } },
        Attachments = new List<BoardTaskAttachment> { new() { FileInfoId = "f1" } },
        SubTasks = new List<BoardTask> { new() { Title = "sub", Status = "OK", BoardDate = new DateTime(2024, 1, 31) } }
    };

    [Fact]
    public void CopyAndRepeatMakeFreshTasks()
    {
        var task = Task();

        // The expected copy has Id 0 and SiblingId null, so it is a new task linked back only
        // through RepeatParentId 7.
        var copy = new TaskGenerator().Repeat(Me, task);

        Assert.Equal(7, copy.RepeatParentId);
        Assert.Null(copy.SiblingId);
        Assert.Equal(0, copy.Id);
        Assert.Equal(("Check pump", "weekly", "OK", "red", 3, (int?)11, (int?)12, "u2"),
            (copy.Title, copy.Text, copy.Status, copy.Color, copy.BoardId, copy.RowCategoryId, copy.ColumnCategoryId, copy.ResponsibleUserId));
        Assert.Equal(("u1", "Kari Nordmann"), (copy.CreatedByUserId, copy.CreatedByUser));
        Assert.Equal(task.StartTime, copy.StartTime);
        // EndTime is expected to take the source's BoardDate.
        Assert.Equal(task.BoardDate, copy.EndTime);
        Assert.Equal("safety", Assert.Single(copy.Tags).Tag);
        // Of the two comments, only the one not marked deleted should be copied.
        Assert.Equal("kept", Assert.Single(copy.Comments).Comment);
        Assert.Equal("f1", Assert.Single(copy.Attachments).FileInfoId);
        var sub = Assert.Single(copy.SubTasks);
        // The copied subtask keeps its title, but its status is reset to "blank".
        Assert.Equal(("sub", "blank"), (sub.Title, sub.Status));
        // The counts are recomputed from the copied lists: one subtask, none completed, one
        // comment (the deleted one is dropped) and one attachment, replacing the sample's 5/4/2.
        Assert.Equal((1, 0, 1, 1), (copy.SubTaskCount, copy.SubTaskCompletedCount, copy.CommentCount, copy.AttachmentCount));
    }

    // A clone keeps the sibling and counts; without a row and column it becomes an action item.
    [Theory]
    [InlineData(null, null, true)]
    [InlineData(21, 22, false)]
    public void CloneToBoard(int? row, int? column, bool actionItem)
    {
        var options = new TaskCloneOptions
        {
            BoardId = 5, RowCategoryId = row, ColumnCategoryId = column, ResponsibleUserId = "u3",
            BoardDate = new DateTime(2024, 2, 5)
        };

        var clone = new TaskGenerator().Clone(Me, Task(), options);

        // Unlike Repeat, Clone keeps SiblingId 9 and the source's counts 5, 4 and 2 unchanged.
        Assert.Equal(((int?)9, 5, 5, 4, 2), (clone.SiblingId, clone.BoardId, clone.AttachmentCount, clone.SubTaskCount, clone.SubTaskCompletedCount));
        Assert.Equal(new DateTime(2024, 2, 5), clone.BoardDate);
        Assert.Equal((row, column, actionItem), (clone.RowCategoryId, clone.ColumnCategoryId, clone.IsActionItem));
        // Without a row and column, the options' responsible user "u3" isn't applied and the
        // source's "u2" stays.
        Assert.Equal(actionItem ? "u2" : "u3", clone.ResponsibleUserId);
    }

    // Each repeater steps the board date (and the earlier start time) by its own rule, up to the due date's day.
    [Theory]
    [InlineData("weekly", "2024-02-07", "2024-02-14", "2024-02-05")]
    [InlineData("EveryOtherWeek", "2024-02-14", "2024-02-28", "2024-02-12")]
    [InlineData("monthly", "2024-02-29", "2024-03-31", "2024-02-29")]
    [InlineData("DAYOFMONTH", "2024-02-29", "2024-03-31", "2024-02-29")]
    [InlineData("yearly", "2025-01-31", "2026-01-31", "2025-01-29")]
    public void RepeatersStepTheBoardDate(string type, string first, string second, string firstStart)
    {
        var task = Task();
        var option = new TaskRepeatOption { RepeatType = type, DueDate = Date(second) };

        var tasks = new TaskRepeater().Repeat(Me, task, new List<BoardCategory>(), option);

        // Trace from BoardDate 2024-01-31: weekly gives 02-07, then 02-14; monthly clamps to 02-29
        // (a leap year), then 03-31. The start time stays two days earlier, going from 01-29 to
        // 02-05 for weekly.
        Assert.Equal(Date(first), tasks[0].BoardDate.Value.Date);
        Assert.Equal(Date(second), tasks[1].BoardDate.Value.Date);
        Assert.Equal(Date(firstStart), tasks[0].StartTime.Value.Date);
        // Each generated task points to parent 7, has the acting user as creator, and its EndTime
        // equals its own BoardDate.
        Assert.All(tasks, t => Assert.Equal((7, "u1", t.BoardDate), (t.RepeatParentId.Value, t.CreatedByUserId, t.EndTime)));
        // Moving the due date a day later still yields two tasks, because the next step (for
        // weekly, 02-21) is past it.
        option.DueDate = Date(second).AddDays(1);
        Assert.Equal(2, new TaskRepeater().Repeat(Me, Task(), new List<BoardCategory>(), option).Count);
    }

    [Fact]
    public void CreatedByTakesAFullUser()
    {
        var task = Task();

        // SetCreatedBy takes both the id and the full name from the User, overwriting the sample's
        // creator.
        task.SetCreatedBy(new User { UserId = "u5", FullName = "Per Hansen" });

        Assert.Equal(("u5", "Per Hansen"), (task.CreatedByUserId, task.CreatedByUser));
    }

    [Fact]
    public void UnknownRepeatTypeRepeatsNothing()
    {
        var option = new TaskRepeatOption { RepeatType = "hourly", DueDate = new DateTime(2025, 1, 1) };

        // A repeat type that isn't recognised gives an empty list, not an exception.
        Assert.Empty(new TaskRepeater().Repeat(Me, Task(), new List<BoardCategory>(), option));
    }

    [Theory]
    [InlineData("blank", "OK")]
    [InlineData("OK", "unacceptable")]
    [InlineData("unacceptable", "blank")]
    [InlineData("anything else", "blank")]
    public void StatusCycles(string current, string next)
    {
        // The cycle is blank → OK → unacceptable → blank, and any other value falls back to
        // "blank".
        Assert.Equal(next, TaskStatus.GetNextStatus(current));
    }

    private static DateTime Date(string s) => DateTime.Parse(s, CultureInfo.InvariantCulture);
}
