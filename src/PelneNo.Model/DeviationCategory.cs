/*
 * Joins one deviation to one problem category by id. ValidateCategories keeps one such row per
 * category.
 */
namespace PelneNo.Model
{
    public class DeviationCategory
    {
        public int Id { get; set; }
        public int DeviationId { get; set; }
        public int ProblemCategoryId { get; set; }

        public ProblemCategory ProblemCategory { get; set; }
    }
}
