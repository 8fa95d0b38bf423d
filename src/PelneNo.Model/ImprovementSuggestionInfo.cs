/*
 * A suggestion's id and title, and who suggested it, by name and user id.
 */
namespace PelneNo.Model
{
    public class ImprovementSuggestionInfo
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string SuggestedBy { get; set; }
        public string SuggestedByUserId { get; set; }
    }
}
