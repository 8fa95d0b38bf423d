/*
 * Read models for a board. BoardCategoryModel turns either a stored board category or a template
 * category into one flat object, with the style JSON parsed into a CategoryStyle. BoardModel
 * gathers a board with its column and row category models, its tasks and its tags. Both category
 * sources fill the same identity, name, order and weekday fields. Only a live board category also
 * carries the responsible user and the raw style string.
 */
using PelneNo.Model.Users;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PelneNo.Model.BoardData
{
    public class BoardCategoryModel
    {
        /// <summary>
        /// Template categories have no responsible user, so those fields and Settings stay null,
        /// and BoardId takes the template's id. A null style string gives a default CategoryStyle
        /// instead of null, so callers can read style members without checking.
        /// </summary>
        public BoardCategoryModel(BoardCategoryTemplate boardCategory)
        {
            BoardId = boardCategory.BoardTemplateId;
            Id = boardCategory.Id;
            Name = boardCategory.Name;
            Description = boardCategory.Description;
            IsColumnCategory = boardCategory.IsColumnCategory;
            SortOrder = boardCategory.SortOrder;
            WeekdayName = boardCategory.WeekdayName;

            if (boardCategory.CategoryStyle != null)
            {
                CategoryStyle = JsonConvert.DeserializeObject<CategoryStyle>(boardCategory.CategoryStyle);
            }
            else
            {
                CategoryStyle = new CategoryStyle();
            }
        }

        public BoardCategoryModel(BoardCategory boardCategory)
        {
            BoardId = boardCategory.BoardId;
            Id = boardCategory.Id;
            Name = boardCategory.Name;
            Description = boardCategory.Description;
            IsColumnCategory = boardCategory.IsColumnCategory;
            SortOrder = boardCategory.SortOrder;
            WeekdayName = boardCategory.WeekdayName;

            ResponsibleDisplayName = boardCategory.ResponsibleDisplayName;
            ResponsibleUser = boardCategory.ResponsibleUser;

            if (boardCategory.ResponsibleUserId != null)
            {
                // Lower-cased with the current culture, so an id stored as "ABC-1" comes out as
                // "abc-1".
                ResponsibleUserId = boardCategory.ResponsibleUserId.ToLower();
            }

            if (boardCategory.CategoryStyle != null)
            {
                CategoryStyle = JsonConvert.DeserializeObject<CategoryStyle>(boardCategory.CategoryStyle);
            }
            else
            {
                CategoryStyle = new CategoryStyle();
            }

            // Keeps the raw JSON next to the parsed CategoryStyle. When the category has no style,
            // this is null while CategoryStyle holds a default object.
            Settings = boardCategory.CategoryStyle;
        }

        public int BoardId { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Settings { get; set; }
        public bool IsColumnCategory { get; set; }
        public int SortOrder { get; set; }
        public string WeekdayName { get; set; }
        public string ResponsibleUser { get; set; }
        public string ResponsibleDisplayName { get; set; }
        public string ResponsibleUserId { get; set; }
        public CategoryStyle CategoryStyle { get; set; }
    };


    public class BoardModel
    {
        /// <summary>
        /// Every list starts empty so callers can add items straight away. Board is left null until
        /// it is set.
        /// </summary>
        public BoardModel()
        {
            Columns = new List<BoardCategoryModel>();
            Rows = new List<BoardCategoryModel>();
            Tasks = new List<BoardTask>();
            Tags = new List<TagModel>();
        }

        public Board Board { get; set; }

        public IList<BoardCategoryModel> Columns { get; set; }

        public IList<BoardCategoryModel> Rows { get; set; }

        public IList<BoardTask> Tasks { get; set; }

        public IList<TagModel> Tags { get; set; }
    }
}
