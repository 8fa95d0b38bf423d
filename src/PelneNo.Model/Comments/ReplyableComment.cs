/*
 * A comment that can answer another comment, with author, date, mentions and a nesting level.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model.Comments
{
    public class ReplyableComment : IReplyableComment
    {
        public int Id { get; set; }

        /// <summary>
        /// Null marks a top-level comment; otherwise this holds the Id of the comment being replied
        /// to.
        /// </summary>
        public int? ParentId { get; set; }

        /// <summary>
        /// Excluded from database mapping; it is filled in memory from the ParentId links.
        /// </summary>
        [NotMapped]
        public List<ReplyableComment> Replies { get; set; }

        public int Level { get; set; }

        public bool IsDeleted { get; set; }

        public string Comment { get; set; }

        public string CommentedBy { get; set; }

        public string CommentedByUserId { get; set; }

        public DateTime CommentDate { get; set; }

        public string Mentions { get; set; }
    }
}
