/*
 * Describes one step of an A3 template: its name, description, style, flags, sort order, optional
 * grid position and size, default content and audit fields.
 */
using System;

namespace PelneNo.Model.A3
{
    public class A3TemplateStep : IModifiedBy, ICreatedBy
    {
        public A3TemplateStep()
        {

        }

        public int Id { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsActionList { get; set; }
        public bool IsProjectInfo { get; set; }
        public int SortOrder { get; set; }
        public int A3TemplateId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Style { get; set; }

        /// <summary>
        /// A null position or size lets A3StepWidget.Create fall back to the default layout row for
        /// the step's index, or to its fixed values once the index is past the layout's end.
        /// </summary>
        public int? Col { get; set; }
        public int? Row { get; set; }
        public int? SizeX { get; set; }
        public int? SizeY { get; set; }

        /// <summary>
        /// This text becomes the Content of an A3Step built from this step through that class's
        /// template-step constructor.
        /// </summary>
        public string DefaultContent { get; set; }

        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }

        public DateTime LastModified { get; set; }
        public string LastModifiedByUserId { get; set; }
        public string LastModifiedByUser { get; set; }

        /// <summary>
        /// Copies content and layout but not Id, A3TemplateId, IsDeleted or the audit fields, so
        /// the copy has Id 0 and A3TemplateId 0 until they are assigned. Such copies can fill the
        /// empty Steps list that A3Template.Copy returns.
        /// </summary>
        public A3TemplateStep Copy()
        {
            return new A3TemplateStep()
            {
                Name = Name,
                Description= Description,
                IsActionList = IsActionList,
                IsProjectInfo = IsProjectInfo,
                DefaultContent = DefaultContent,
                SortOrder = SortOrder,
                Col = Col,
                Row = Row,
                SizeX = SizeX,
                SizeY = SizeY,
                Style = Style
            };
        }
    }
}
