/*
 * A replyable comment tied to one improvement suggestion by its id.
 */
using PelneNo.Model.Comments;

namespace PelneNo.Model
{
    public class ImprovementSuggestionComment : ReplyableComment
    {
        public int ImprovementSuggestionId { get; set; }
    }

}
