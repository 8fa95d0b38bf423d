/*
 * Shape of threaded comments: ParentId links a reply to its parent, Level holds its nesting level,
 * and deletion is a flag.
 */
using System;

namespace PelneNo.Model.Comments
{
    public interface IReplyableComment
    {
        int Id { get; set; }
        int? ParentId  { get; set; }
        int Level { get; set; }
        bool IsDeleted { get; set; }
        string Comment { get; set; }
        string CommentedBy { get; set; }
        string CommentedByUserId { get; set; }
        DateTime CommentDate { get; set; }
        string Mentions { get; set; }

    }
}
