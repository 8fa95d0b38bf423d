/*
 * A board task comment that can have replies; its constructor starts Replies as an empty list so
 * callers can add to it without a null check.
 */
using PelneNo.Model.Comments;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace PelneNo.Model.Tasks
{
    public class BoardTaskComment : ReplyableComment
    {
        public BoardTaskComment()
        {
            Replies = new List<ReplyableComment>();
        }
        public int BoardTaskId { get; set; }
        public string CommentedByUserDisplayName { get; set; }

        /// <summary>
        /// NotMapped keeps this count out of the stored entity, so it is filled per query.
        /// </summary>
        [NotMapped]
        public int TaskCommentCount { get; set; }
    }
}
