/*
 * One field's value for a deviation, linking deviation id, value text and field.
 */
namespace PelneNo.Model.Deviations
{
    public class DeviationTypeFieldValue
    {
        public int DeviationId { get; set; }
        public string Value { get; set; }
        public DeviationTypeField DeviationTypeField { get; set; }
    }
}
