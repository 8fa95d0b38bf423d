/*
 * Models one step of an A3 version: its title, content, sort order, flags, audit fields, comments
 * and tasks. One constructor builds a step from a sort order, a title and a user. The other builds
 * it from a template step, copying the template's text, style and flags and linking the step to a
 * version by id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using PelneNo.Model.SmartTable;
using PelneNo.Model.Users;

namespace PelneNo.Model.A3
{
    public class A3Step : ICreatedBy, IModifiedBy
    {
        public A3Step()
        {

        }

        /// <summary>
        /// Both the created and the modified audit fields are stamped from userInfo, using UserName
        /// for the user and ScreenName for the display name. IsActionList is false when the caller
        /// omits it.
        /// </summary>
        public A3Step(int sortOrder, string title, string titleLanguageId, string style, UserInfo userInfo, bool isActionList = false)
        {
            IsActionList = isActionList;
            SortOrder = sortOrder;
            Title = title;
            TitleLanguageId = titleLanguageId;


            CreatedDate = DateTime.UtcNow;
            CreatedByUserId = userInfo.UserId;
            CreatedByUser = userInfo.UserName;
            CreatedByUserDisplayName = userInfo.ScreenName;
            LastModified = DateTime.UtcNow;
            LastModifiedByUserId = userInfo.UserId;
            LastModifiedByUser = userInfo.UserName;
            LastModifiedByUserDisplayName = userInfo.ScreenName;

            Style = style;

        }

        /// <summary>
        /// A3VersionId copies version.Id as it is at this call, so a later change to the version's
        /// Id is not followed. Name becomes Title and DefaultContent becomes Content, while the
        /// audit fields, TitleLanguageId and BoardId keep their defaults.
        /// </summary>
        public A3Step(A3Version version, A3TemplateStep step)
        {
            IsActionList = step.IsActionList;
            IsProjectInfo = step.IsProjectInfo;
            Title = step.Name;
            SortOrder = step.SortOrder;
            A3VersionId = version.Id;
            Content = step.DefaultContent;
            Description = step.Description;
            Style = step.Style;
        }



        public int Id { get; set; }
        public bool IsApproved { get; set; }
        public bool IsActionList { get; set; }
        /// <summary>
        /// SmartActionList is outside the database mapping, so it only holds what is set on the
        /// in-memory object.
        /// </summary>
        [NotMapped]
        public SmartTable.SmartActionList SmartActionList { get; set; }

        public bool IsProjectInfo { get; set; }
        public int SortOrder { get; set; }
        public int A3VersionId { get; set; }
        public int? BoardId { get; set; }
        public string Title { get; set; }
        public string TitleLanguageId { get; set; }
        public string Style { get; set; }
        public string Description { get; set; }

        public string Content { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }
        public string CreatedByUserDisplayName { get; set; }
        public DateTime LastModified { get; set; }
        public string LastModifiedByUserId { get; set; }
        public string LastModifiedByUser { get; set; }
        public string LastModifiedByUserDisplayName { get; set; }
        public ICollection<A3StepComment> Comments { get; set; }
        public ICollection<BoardTask> Tasks { get; set; }
    }
}
