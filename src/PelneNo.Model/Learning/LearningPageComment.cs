/*
 * A comment on a learning page that adds customer and item ids to ReplyableComment and starts with
 * an empty reply list.
 */
using PelneNo.Model.Comments;
using System.Collections.Generic;

namespace PelneNo.Model.Learning
{
    public class LearningPageComment : ReplyableComment
    {
        public LearningPageComment()
        {
            Replies = new List<ReplyableComment>();
        }

        public int CustomerId { get; set; }
        public int LearningItemId { get; set; }
    }
}
