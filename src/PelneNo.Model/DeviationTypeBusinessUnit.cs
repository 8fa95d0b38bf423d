/*
 * Pairs a deviation type id with a business unit id, with no navigations.
 */
namespace PelneNo.Model
{
    public class DeviationTypeBusinessUnit
    {
        public int Id { get; set; }
        public int DeviationTypeId { get; set; }
        public int BusinessUnitId { get; set; }

    }
}
