/*
 * Defines event classes for changes to A3s, A3 tables, boards, dashboards and customers, and turns
 * each change into an activity log entry. Every event hands a category string and the changed
 * object to DigiEvent<T>. Each GetActivity override starts from the base entry and always sets
 * Title, then case by case ActivityId, ParentId, ParentActivity, Action, Description or owner
 * fields. Fields an override leaves alone keep whatever the base call returned. BoardSettingsInfo
 * and ConnectionEvent are plain data classes, not events.
 */
using System;
using System.Collections.Generic;

using PelneNo.Model.A3;
using PelneNo.Model.A3Table;
using PelneNo.Model.BoardData;
using PelneNo.Model.Events;
using PelneNo.Model.Projects;

namespace PelneNo.Model.SystemEvents
{
  /// <summary>
  /// Logs an A3 being placed on a board table, filed under "Board": the table row's Id is the
  /// subject and its board is the parent.
  /// </summary>
  public class A3AddedToTable : DigiEvent<A3TableRow>
  {
    public A3AddedToTable(A3TableRow payLoad) : base("Board", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var activity = base.GetActivity();
      // The text comes from the row's nested A3, so PayLoad.A3 must be set or this line throws; a
      // row whose A3 is titled Scrap on board 12 gives "added a3 Scrap to board 12".
      activity.Title = "added a3 " + PayLoad.A3.Title + " to board " + PayLoad.BoardId;
      activity.ActivityId = PayLoad.Id;
      activity.ParentId = PayLoad.BoardId;
      return activity;

    }
  }
  /// <summary>
  /// Attachment events use the attachment's own Id as ActivityId and point to the owning A3 through
  /// A3Id with ParentActivity "A3"; A3AttachmentDeleted below differs only in its title.
  /// </summary>
  public class A3AttachmentAdded : DigiEvent<A3Attachment>
  {
    public A3AttachmentAdded(A3Attachment payLoad) : base("A3Attachment", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "added attachment to A3";
      result.ActivityId = PayLoad.Id;
      result.ParentId = PayLoad.A3Id;
      result.ParentActivity = "A3";
      return result;
    }
  }

  public class A3AttachmentDeleted : DigiEvent<A3Attachment>
  {
    public A3AttachmentDeleted(A3Attachment payLoad) : base("A3Attachment", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "deleted attachment from A3";
      result.ActivityId = PayLoad.Id;
      result.ParentId = PayLoad.A3Id;
      result.ParentActivity = "A3";
      return result;
    }
  }

  /// <summary>
  /// The A3 field-change events (category, goal, status, title, owner) share the "A3" category and
  /// are told apart by an explicit Action name; the new value is appended to the title, so category
  /// Safety gives "updated A3 category to: Safety".
  /// </summary>
  public class A3CategoryChanged : DigiEvent<A3CategoryUpdated>
  {
    public A3CategoryChanged(A3CategoryUpdated payLoad) : base("A3", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Action = "A3CategoryChanged";
      result.Title = "updated A3 category to: " + PayLoad.Category;
      // The A3 itself is the subject, so no ParentId is assigned here.
      result.ActivityId = PayLoad.A3Id;
      return result;
    }
  }

  public class A3GoalChanged : DigiEvent<A3Goal>
  {
    public A3GoalChanged(A3Goal payLoad) : base("A3", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Action = "A3GoalChanged";
      result.Title = "updated A3 goal to: " + PayLoad.Goal;
      result.ActivityId = PayLoad.A3Id;
      return result;
    }
  }

  public class A3LinkAdded : DigiEvent<Link>
  {

    public A3LinkAdded(Link payLoad) : base("A3", payLoad)
    {

    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      // Activity is set to "A3", the same string handed to the base constructor.
      result.Activity = "A3";
      result.Action = "A3LinkAdded";
      result.Title = "added link to A3";
      // A3Id is nullable on Link: GetValueOrDefault turns a missing id into 0 for ActivityId,
      // while ParentId keeps the null, so a link with no A3 logs ActivityId 0 and no parent.
      result.ActivityId = PayLoad.A3Id.GetValueOrDefault();
      result.ParentId = PayLoad.A3Id;
      return result;
    }
  }

  public class A3LinkDeleted : DigiEvent<Link>
  {
    public A3LinkDeleted(Link payLoad) : base("A3", payLoad)
    {
    }

    /// <summary>
    /// Uses the same id handling as A3LinkAdded; no Action is assigned, so the entry keeps the
    /// Action the base produced.
    /// </summary>
    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Activity = "A3";
      result.Title = "Deleted link from A3";
      result.ActivityId = PayLoad.A3Id.GetValueOrDefault();
      result.ParentId = PayLoad.A3Id;

      return result;
    }
  }

  public class A3OwnerChanged : DigiEvent<A3Owner>
  {
    public A3OwnerChanged(A3Owner payLoad) : base("A3", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Action = "A3OwnerChanged";
      // Among the field-change events, only the owner change also records the A3 as its own
      // parent, with ParentId = A3Id and ParentActivity "A3".
      result.Title = "updated A3 owner to: " + PayLoad.FullName;
      result.ActivityId = PayLoad.A3Id;
      result.ParentId = PayLoad.A3Id;
      result.ParentActivity = "A3";
      return result;
    }
  }

  public class A3ParticipantGroupUpdated : DigiEvent<A3ParticipantGroup>
  {
    public A3ParticipantGroupUpdated(A3ParticipantGroup payLoad) : base("A3", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      // AssetId is copied from the participant group; no other event in this file fills AssetId.
      result.AssetId = PayLoad.AssetId;
      result.Title = "Modified A3 participants";
      result.ActivityId = PayLoad.A3Id;
      return result;
    }
  }

  /// <summary>
  /// Filed under "Project": the project (ProjectId) is the subject and the A3 it belongs to is the
  /// parent.
  /// </summary>
  public class A3ProjectInfoUpdated : DigiEvent<A3ProjectInfo>
  {
    public A3ProjectInfoUpdated(A3ProjectInfo payLoad) : base("Project", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "updated A3 project info";
      result.ActivityId = PayLoad.ProjectId;
      result.ParentId = PayLoad.A3Id;
      result.ParentActivity = "A3";
      return result;
    }
  }

  /// <summary>
  /// The three milestone events key the entry on the milestone Id and parent it to A3ProjectId
  /// without setting ParentActivity; only the deleted and updated variants put the milestone Name
  /// in the title.
  /// </summary>
  public class A3ProjectMilestoneDeleted : DigiEvent<A3ProjectMilestone>
  {
    public A3ProjectMilestoneDeleted(A3ProjectMilestone payLoad) : base("A3ProjectMilestone", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "deleted A3 milestone " + PayLoad.Name;
      result.ActivityId = PayLoad.Id;
      result.ParentId = PayLoad.A3ProjectId;
      return result;
    }
  }
  public class A3ProjectMilestoneCreated : DigiEvent<A3ProjectMilestone>
  {
    public A3ProjectMilestoneCreated(A3ProjectMilestone payLoad) : base("A3ProjectMilestone", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "created A3 milestone";
      result.ActivityId = PayLoad.Id;
      result.ParentId = PayLoad.A3ProjectId;
      return result;
    }
  }
  public class A3ProjectMilestoneUpdated : DigiEvent<A3ProjectMilestone>
  {
    public A3ProjectMilestoneUpdated(A3ProjectMilestone payLoad) : base("A3ProjectMilestone", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "updated A3 milestone: " + PayLoad.Name;
      result.ActivityId = PayLoad.Id;
      result.ParentId = PayLoad.A3ProjectId;
      return result;
    }
  }

  public class A3StatusChanged : DigiEvent<A3Status>
  {
    public A3StatusChanged(A3Status payLoad) : base("A3", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Action = "A3StatusChanged";
      result.Title = "updated A3 status to: " + PayLoad.Status;
      result.ActivityId = PayLoad.A3Id;
      return result;
    }
  }

  public class A3StepApprovedEvent : DigiEvent<A3StepApproved>
  {
    public A3StepApprovedEvent(A3StepApproved payLoad) : base("A3StepApproved", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "Approved A3 step";
      // The approved step is the subject and its A3 the parent, taken from the payload's A3StepId
      // and A3Id.
      result.ActivityId = PayLoad.A3StepId;
      result.ParentActivity = "A3";
      result.ParentId = PayLoad.A3Id;
      return result;
    }
  }

  public class A3StepCommentedOn : DigiEvent<A3StepComment>
  {
    public A3StepCommentedOn(A3StepComment payLoad) : base("A3StepComment", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "Added comment to A3 step";
      result.ActivityId = PayLoad.A3StepId;
      result.ParentActivity = "A3";
      result.ParentId = PayLoad.A3Id;
      // The comment text goes into Description, while ActivityId points at the step that was
      // commented on rather than at the comment.
      result.Description = PayLoad.Comment;

      return result;
    }
  }

  public class A3StepUpdated : DigiEvent<A3Step>
  {
    public A3StepUpdated(A3Step payLoad) : base("A3Step", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "Modified A3 step: " + PayLoad.Title;
      result.ActivityId = PayLoad.Id;
      result.ParentActivity = "A3";
      // The parent is the step's A3VersionId, which links the entry to an A3 version rather than
      // to an A3Id as the other step events do.
      result.ParentId = PayLoad.A3VersionId;
      // The step title appears both inside Title and on its own in Description.
      result.Description = PayLoad.Title;
      return result;
    }
  }

  public class A3TableCellUpdated : DigiEvent<A3TableCell>
  {
    public A3TableCellUpdated(A3TableCell payLoad) : base("A3TableCell", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "updated cell in A3 table";
      // Only the cell Id is recorded; no parent is assigned.
      result.ActivityId = PayLoad.Id;
      return result;

    }
  }
  /// <summary>
  /// Column add, delete and update entries use the column Id with the column's BoardId as parent
  /// and name the column in the title.
  /// </summary>
  public class A3TableColumnAdded : DigiEvent<A3TableColumn>
  {
    public A3TableColumnAdded(A3TableColumn payLoad) : base("A3TableColumn", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "added column " + PayLoad.Name + " to A3 table ";
      result.ActivityId = PayLoad.Id;
      result.ParentId = PayLoad.BoardId;
      return result;

    }
  }

  public class A3TableColumnDeleted : DigiEvent<A3TableColumn>
  {
    public A3TableColumnDeleted(A3TableColumn payLoad) : base("A3TableColumn", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "deleted column " + PayLoad.Name + " to A3 table ";
      result.ActivityId = PayLoad.Id;
      result.ParentId = PayLoad.BoardId;
      return result;

    }
  }

  public class A3TableColumnUpdated : DigiEvent<A3TableColumn>
  {
    public A3TableColumnUpdated(A3TableColumn payLoad) : base("A3TableColumn", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "updated column " + PayLoad.Name + " on A3 table";
      result.ActivityId = PayLoad.Id;
      result.ParentId = PayLoad.BoardId;
      return result;

    }
  }

  /// <summary>
  /// Logs the row Id under its board, the counterpart of A3AddedToTable, but filed under
  /// "A3TableRow" instead of "Board".
  /// </summary>
  public class A3TableRowDeleted : DigiEvent<A3TableRow>
  {
    public A3TableRowDeleted(A3TableRow payLoad) : base("A3TableRow", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "removed A3 from table";
      result.ActivityId = PayLoad.Id;
      result.ParentId = PayLoad.BoardId;
      return result;
    }
  }
  /// <summary>
  /// Both sort-order events describe a whole board's ordering, so the board id serves as ActivityId
  /// and appears in the title; rows and columns are told apart only by the title text.
  /// </summary>
  public class A3TableRowSortOrderChanged : DigiEvent<A3TableRowSortOrderList>
  {
    public A3TableRowSortOrderChanged(A3TableRowSortOrderList payLoad) : base("A3Table", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "changed sortorder of rows on board " + PayLoad.BoardId;
      result.ActivityId = PayLoad.BoardId;
      return result;
    }
  }

  public class A3TableSortOrderChanged : DigiEvent<A3TableSortOrder>
  {
    public A3TableSortOrderChanged(A3TableSortOrder payLoad) : base("A3Table", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "changed sortorder of columns on board " + PayLoad.BoardId;
      result.ActivityId = PayLoad.BoardId;
      return result;
    }
  }

  public class A3TemplateDownloaded : DigiEvent<A3TemplateShortInfo>
  {
    public A3TemplateDownloaded(A3TemplateShortInfo payLoad) : base("A3Template", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "downloaded A3 template: " + PayLoad.Name;
      // ParentActivity is "A3" while ParentId stays as the base left it.
      result.ActivityId = PayLoad.Id;
      result.ParentActivity = "A3";
      return result;
    }
  }

  public class A3TitleChanged : DigiEvent<A3Title>
  {
    public A3TitleChanged(A3Title payLoad) : base("A3", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Action = "A3TitleChanged";
      result.Title = "updated A3 title to: " + PayLoad.Title;
      result.ActivityId = PayLoad.A3Id;
      return result;
    }
  }

  /// <summary>
  /// The payload is the whole A3: its owner name and owner user id become the entry's ActivityOwner
  /// fields and its title goes to Description under the fixed title "updated A3".
  /// </summary>
  public class A3Updated : DigiEvent<A3.A3>
  {
    public A3Updated(A3.A3 payLoad) : base("A3", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Action = "A3Updated";
      result.Title = "updated A3";
      result.ActivityOwner = PayLoad.Owner;
      result.ActivityOwnerUserId = PayLoad.OwnerUserId;
      result.Description = PayLoad.Title;
      result.ActivityId = PayLoad.Id;
      return result;
    }
  }

  public class BoardNameUpdated : DigiEvent<BoardName>
  {
    public BoardNameUpdated(BoardName payLoad) : base("Board", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "updated board name";
      // The new name goes to Description rather than into the title.
      result.Description = PayLoad.Name;
      result.ActivityId = PayLoad.BoardId;
      return result;
    }
  }

  public class BoardSettingUpdated : DigiEvent<BoardSettingsInfo>
  {
    public BoardSettingUpdated(BoardSettingsInfo payLoad) : base("Board", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "updated board settings";
      // Only the board id is recorded; the payload's Settings string is not copied into the entry.
      result.ActivityId = PayLoad.BoardId;
      return result;
    }
  }

  /// <summary>
  /// Payload for BoardSettingUpdated, pairing a board id with its settings held as one string.
  /// </summary>
  public class BoardSettingsInfo
  {
    public int BoardId { get; set; }
    public string Settings { get; set; }
  }

  public class BoardTemplateCreated : DigiEvent<BoardTemplate>
  {
    public BoardTemplateCreated(BoardTemplate payLoad) : base("BoardTemplate", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "created board template";
      result.Description = PayLoad.Name;
      result.ActivityId = PayLoad.Id;
      return result;
    }
  }

  public class CancelledSubscription : DigiEvent<Admin.CustomerCancellation>
  {
    public CancelledSubscription(Admin.CustomerCancellation payLoad) : base("Customer", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Action = "CancelledSubscription";
      // EndDate is formatted as dd.MM.yyyy, so day and month are zero-padded to two digits and
      // separated by dots.
      result.Title = "Customer cancelled subscription. PelneNo is available until " + PayLoad.EndDate.ToString("dd.MM.yyyy");
      result.ActivityId = PayLoad.CustomerId;
      return result;
    }
  }

  /// <summary>
  /// Record of a user's connection, holding user identity, timestamp, customer and a log-in flag;
  /// it is not a DigiEvent and has no GetActivity.
  /// </summary>
  public class ConnectionEvent
  {

    public int Id { get; set; }
    public string UserId { get; set; }
    public string UserName { get; set; }
    public string UserFullName { get; set; }
    public DateTime Timestamp { get; set; }
    public int CustomerId { get; set; }
    public bool LogInEvent { get; set; }

    /// <summary>
    /// NotMapped keeps CustomerName out of the Entity Framework mapping, so it is neither read from
    /// nor written to the mapped table.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public string CustomerName { get; set; }
  }

  public class CriticalEventOccured : DigiEvent<CriticalEvent>
  {
    public CriticalEventOccured(CriticalEvent payLoad) : base("CriticalEvent", payLoad)
    { 
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      // Only the title is set, from the payload's Application; ActivityId stays as the base
      // returned it.
      result.Title = "New critical event on " + PayLoad.Application;
      return result;
    }
  }
  public class CustomerAccountChanged : DigiEvent<Admin.CustomerAccountOrder>
  {
    public CustomerAccountChanged(Admin.CustomerAccountOrder payLoad) : base("Customer", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Action = "CustomerAccountChanged";
      result.Title = "Changed customer account";
      // Customer events are keyed on CustomerId and carry an explicit Action name.
      result.ActivityId = PayLoad.CustomerId;
      return result;
    }
  }

  public class DashboardDeleted : DigiEvent<Dashboards.Dashboard>
  {
    public DashboardDeleted(Dashboards.Dashboard payLoad) : base("Dashboard", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      // Activity is set again to "Dashboard", the same value as the constructor category; the
      // deleted dashboard's Title goes into the entry's title.
      result.Activity = "Dashboard";
      result.Action = "DashboardDeleted";
      result.Title = "deleted dashboard " + PayLoad.Title;
      result.ActivityId = PayLoad.Id;
      return result;
    }
  }
  public class DashboardPageAdded : DigiEvent<Dashboards.DashboardPage>
  {
    public DashboardPageAdded(Dashboards.DashboardPage payLoad) : base("DashboardPage", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      // Page and widget events record only the item's own Id and a fixed title; no dashboard
      // parent is set.
      result.ActivityId = PayLoad.Id;
      result.Title = "Dashboard page added";

      return result;
    }
  }
  public class DashboardPageDeleted : DigiEvent<Dashboards.DashboardPage>
  {
    public DashboardPageDeleted(Dashboards.DashboardPage payLoad) : base("DashboardPage", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.ActivityId = PayLoad.Id;
      result.Title = "Dashboard page deleted";
      return result;
    }
  }

  public class DashboardSettingsUpdated : DigiEvent<Dashboards.DashboardSettings>
  {
    public DashboardSettingsUpdated(Dashboards.DashboardSettings payLoad) : base("Dashboard", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "updated dashboard Settings";
      // The whole settings string is stored as Description, so the entry carries the new settings
      // value.
      result.Description = PayLoad.Settings;
      result.ActivityId = PayLoad.DashboardId;
      return result;
    }
  }

  public class DashboardTitleUpdated : DigiEvent<Dashboards.DashboardTitle>
  {
    public DashboardTitleUpdated(Dashboards.DashboardTitle payLoad) : base("Dashboard", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.Title = "updated dashboard title";
      // The new title goes into Description, not into Title.
      result.Description = PayLoad.Title;
      result.ActivityId = PayLoad.DashboardId;
      return result;
    }
  }
  public class DashboardUpdated : DigiEvent<DashboardInfo>
  {
    public DashboardUpdated(DashboardInfo payLoad) : base("Dashboard", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      // Only the DashboardInfo Id is recorded, with a fixed title.
      result.ActivityId = PayLoad.Id;
      result.Title = "Dashboard updated";


      return result;
    }
  }
  public class DashboardWidgetAdded : DigiEvent<Dashboards.DashboardWidget>
  {
    public DashboardWidgetAdded(Dashboards.DashboardWidget payLoad) : base("DashboardWidget", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.ActivityId = PayLoad.Id;
      result.Title = "Dashboard widget added";

      return result;
    }
  }
  public class DashboardWidgetRemoved : DigiEvent<Dashboards.DashboardWidget>
  {
    public DashboardWidgetRemoved(Dashboards.DashboardWidget payLoad) : base("DashboardWidget", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.ActivityId = PayLoad.Id;
      result.Title = "Dashboard widget removed";

      return result;
    }
  }

  public class DashboardWidgetChanged : DigiEvent<Dashboards.DashboardWidget>
  {
    public DashboardWidgetChanged(Dashboards.DashboardWidget payLoad) : base("DashboardWidget", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      result.ActivityId = PayLoad.Id;
      result.Title = "Dashboard widget type or coordinates changed";

      return result;
    }
  }
  public class DashboardWidgetSettingsChanged : DigiEvent<Dashboards.ComponentSettings>
  {
    public DashboardWidgetSettingsChanged(Dashboards.ComponentSettings payLoad) : base("DashboardWidget", payLoad)
    {
    }

    public override ActivityLogItem GetActivity()
    {
      var result = base.GetActivity();
      // This event shares the "DashboardWidget" category, but ActivityId comes from the
      // ComponentSettings payload's own Id.
      result.ActivityId = PayLoad.Id;
      result.Title = "Dashboard widget changed settings";

      return result;
    }
  }
}
