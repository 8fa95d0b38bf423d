/*
 * Joins a deviation type to a loss type. ConsequenceId pairs with the Consequence navigation,
 * which holds a LossType.
 */
namespace PelneNo.Model
{
    public class DeviationTypeConsequence
    {
        public int Id { get; set; }
        public int DeviationTypeId { get; set; }
        public int ConsequenceId { get; set; }

        public LossType Consequence { get; set; }
    }
}
