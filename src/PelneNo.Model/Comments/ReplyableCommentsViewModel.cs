/*
 * Turns a flat list of comments into a tree of top-level comments with nested replies. Total
 * counts only undeleted comments. Deleted comments keep their place but lose their text, so their
 * replies still hang under them. The input objects are changed in place.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Comments
{
    public class ReplyableCommentsViewModel
    {
        public int Total { get; set; }
        public List<ReplyableComment> Comments { get; set; }

        public ReplyableCommentsViewModel(IList<ReplyableComment> comments)
        {
            // Counted before any changes are made. Deleted comments are excluded from Total but
            // still stay in the tree.
            Total = comments.Count(c => c.IsDeleted == false);
            CleanDeletedComments(comments);
            this.Comments = StructureReplies(comments);
        }

        private void CleanDeletedComments(IList<ReplyableComment> comments)
        {
            var deletedComments = comments.Where(c => c.IsDeleted).ToList();
            foreach (var deletedComment in deletedComments)
            {
                deletedComment.Comment = "";
            }
        }

        private List<ReplyableComment> StructureReplies(IList<ReplyableComment> comments)
        {
            var list = new List<ReplyableComment>();
            var parentComments = comments.Where(p => p.ParentId.HasValue == false).ToList();
            var childComments = comments.Where(p => p.ParentId.HasValue).ToArray();

            list.AddRange(parentComments);

            foreach (var parent in parentComments)
            {
                AddReplies(parent, childComments);
            }
            return list;
        }

        private void AddReplies(ReplyableComment parent, IList<ReplyableComment> comments)
        {
            // Each reply gets its parent's final Level added before recursing, so levels add up
            // along a chain. For example, a root at 0 with replies stored as 1 gives 1, then 2. A
            // reply whose ParentId matches no comment in the list is never attached.
            var childComments = comments.Where(c => c.ParentId == parent.Id).ToList();

            parent.Replies = childComments;

            foreach (var child in childComments)
            {
                child.Level += parent.Level;
                AddReplies(child, comments);
            }
        }
    }
}
