/*
 * Joins a deviation type to a problem category by id, with the category available as a navigation.
 */
namespace PelneNo.Model
{
    public class DeviationTypeCategory
    {
        public int Id { get; set; }
        public int DeviationTypeId { get; set; }
        public int ProblemCategoryId { get; set; }

        public ProblemCategory ProblemCategory { get; set; }
    }
}
