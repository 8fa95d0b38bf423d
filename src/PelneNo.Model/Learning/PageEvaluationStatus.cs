/*
 * Counts thumbs up and thumbs down over a list of evaluations.
 */
using System.Collections.Generic;
using System.Linq;

namespace PelneNo.Model.Learning
{
    public class PageEvaluationStatus
    {
        public int ThumbsUp { get; set; }
        public int ThumbsDown { get; set; }
        public List<Evaluation> Evaluations { get; set; }

        public PageEvaluationStatus() : base()
        {
        }

        public PageEvaluationStatus(List<Evaluation> evaluations) : base()
        {
            // Only values 1 and -1 count, so values 1, 1, -1, 0 give 2 up and 1 down. A null list
            // leaves both counts at zero and Evaluations null.
            if (evaluations != null)
            {
                ThumbsUp = evaluations.Count(v => v.Value == 1);
                ThumbsDown = evaluations.Count(v => v.Value == -1);
                Evaluations = evaluations;
            }
        }
    }
}
