/*
 * Holds one integer rating of a learning item for a customer, together with who gave it, their
 * user id and when.
 */
using System;

namespace PelneNo.Model.Learning
{
    public class Evaluation
    {
        public Evaluation()
        {
        }

        public int Id { get; set; }
        public int Value { get; set; }

        public int CustomerId { get; set; }
        public int LearningItemId { get; set; }

        public string EvaluatedBy { get; set; }
        public string EvaluatedByUserId { get; set; }
        public DateTime EvaluationDate { get; set; }
    }
}
