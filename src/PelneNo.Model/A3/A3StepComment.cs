/*
 * Stores one comment on an A3 step with the commenter's user id, name and display name, the date
 * and a deletion flag. It refers to both the A3 and the step by id.
 */
using System;

namespace PelneNo.Model.A3
{
    public class A3StepComment
    {
        public int Id { get; set; }
        public int A3Id { get; set; }
        public int A3StepId { get; set; }
        public string Comment { get; set; }

        public string CommentedBy { get; set; }
        public string CommentedByUserId { get; set; }
        public string CommentedByDisplayName { get; set; }
        public DateTime CommentDate { get; set; }
        public bool IsDeleted { get; set; }
    }
}
