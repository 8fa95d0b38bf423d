/*
 * Declares an attachment type holding only the strategy goal id.
 */
namespace PelneNo.Model
{
    public class StrategyAttachment
    {
        public int StrategyGoalId { get; set; }
    }
}
