/*
 * Models for reusable board templates. BoardTemplate stores a board's type, settings and asset
 * under a new name, and BoardCategoryTemplate copies a board category's layout fields.
 * BoardTemplateModel turns a loaded template into ordered lists: it keeps only undeleted
 * categories, splits them into columns and rows, sorts the smart table columns and keeps just the
 * top-level task templates. A missing child collection leaves its list empty rather than null.
 */
using PelneNo.Model.Assets;
using PelneNo.Model.SmartTable;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.BoardData
{
    public class BoardTemplate : ICreatedBy
    {
        public BoardTemplate()
        {

        }

        /// <summary>
        /// Copies customer, type, settings and asset from the source board, and takes name and
        /// description from the request. Id, the created fields and the child collections stay
        /// unset.
        /// </summary>
        public BoardTemplate(CreateBoardTemplate template, Board board)
        {
            CustomerId = board.CustomerId;
            BoardType = board.BoardType;
            Name = template.Name;
            Description = template.Description;
            Settings = board.Settings;
            AssetId = board.AssetId;
        }

        public int Id { get; set; }
        public string BoardType { get; set; }
        public int? AssetId { get; set; }

        public Asset Asset { get; set; }

        public int CustomerId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Settings { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedByUserId { get; set; }
        public string CreatedByUser { get; set; }
        public string CreatedByDisplayName { get; set; }
        public ICollection<BoardCategoryTemplate> BoardTemplateCategories { get; set; }

        public ICollection<SmartTableColumnTemplate> SmartTableColumnTemplates { get; set; }
        public ICollection<BoardTaskTemplate> BoardTaskTemplates { get; set; }
    }

    public class BoardCategoryTemplate
    {
        public BoardCategoryTemplate()
        {

        }

        /// <summary>
        /// Copies the layout fields but not Id or BoardTemplateId, so the result is a new row. The
        /// style stays a raw JSON string.
        /// </summary>
        public BoardCategoryTemplate(BoardCategory category)
        {
            Name = category.Name;
            Description = category.Description;
            IsColumnCategory = category.IsColumnCategory;
            SortOrder = category.SortOrder;
            WeekdayName = category.WeekdayName;
            CategoryStyle = category.CategoryStyle;
        }

        /// <summary>
        /// Same copy, tied to an existing template by id.
        /// </summary>
        public BoardCategoryTemplate(int boardTemplateId, BoardCategory category) : this(category)
        {
            BoardTemplateId = boardTemplateId;
        }

        public int BoardTemplateId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsColumnCategory { get; set; }
        public int SortOrder { get; set; }
        public string WeekdayName { get; set; }
        public string CategoryStyle { get; set; }
        public bool IsDeleted { get; set; }
    }

    public class BoardTemplateModel
    {
        public BoardTemplateModel()
        {
            Columns = new List<BoardCategoryModel>();
            Rows = new List<BoardCategoryModel>();
            SmartColumns = new List<SmartTableColumnTemplate>();
            Tasks = new List<BoardTaskTemplate>();
        }

        /// <summary>
        /// Chaining to the parameterless constructor first fills every list with an empty one. Any
        /// null collection on the template therefore leaves that list empty.
        /// </summary>
        public BoardTemplateModel(BoardTemplate template) : this()
        {
            Template = template;

            IsWeeklyBoard = IsWeeklyBoardTemplate(template);
            if (template.BoardTemplateCategories != null)
            {
                // Deleted categories are dropped, and ties on SortOrder fall back to Id. For
                // example, two columns with SortOrder 1 and ids 7 and 4 come out as 4, then 7.
                var boardCategories = template.BoardTemplateCategories
                                              .Where(c => c.IsColumnCategory && !c.IsDeleted)
                                              .OrderBy(i => i.SortOrder)
                                              .ThenBy(i => i.Id)
                                              .ToList();

                Columns = boardCategories
                    .Select(c => new BoardCategoryModel(c))
                    .ToList();

                var rowCategories = template.BoardTemplateCategories
                                            .Where(c => !c.IsColumnCategory && !c.IsDeleted)
                                            .OrderBy(i => i.SortOrder)
                                            .ThenBy(i => i.Id)
                                            .ToList();

                Rows = rowCategories
                    .Select(r => new BoardCategoryModel(r))
                    .ToList();
            }

            if (template.SmartTableColumnTemplates != null)
            {
                // Unlike the categories, smart columns are not filtered for deletion. Ties on
                // SortOrder keep their incoming order, because OrderBy is a stable sort.
                SmartColumns = template.SmartTableColumnTemplates
                                       .OrderBy(c => c.SortOrder)
                                       .ToList();
            }

            if (template.BoardTaskTemplates != null)
            {
                // Only task templates with no ParentId are listed; child tasks stay reachable only
                // through Template.BoardTaskTemplates.
                Tasks = template.BoardTaskTemplates
                                .Where(t => t.ParentId == null)
                                .OrderBy(t => t.SortOrder)
                                .ToList();
            }
        }

        public BoardTemplate Template { get; set; }
        public bool IsWeeklyBoard { get; set; }
        public List<BoardCategoryModel> Columns { get; set; }
        public List<BoardCategoryModel> Rows { get; set; }
        public List<SmartTableColumnTemplate> SmartColumns { get; set; }
        public List<BoardTaskTemplate> Tasks { get; set; }

        /// <summary>
        /// Returns false when Settings is null, empty or whitespace, so no JSON parse is tried.
        /// Otherwise the answer comes from the parsed BoardSettings.
        /// </summary>
        private bool IsWeeklyBoardTemplate(BoardTemplate board)
        {
            if (string.IsNullOrWhiteSpace(board.Settings))
            {
                return false;
            }

            var settings = JsonConvert.DeserializeObject<BoardSettings>(board.Settings);

            return settings.IsWeeklyBoard;
        }
    }
}
