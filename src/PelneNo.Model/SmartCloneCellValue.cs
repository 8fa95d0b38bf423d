/*
 * Carries an id and a type string for a cell value.
 */
namespace PelneNo.Model
{
    public class SmartCloneCellValue
    {
        public int Id { get; set; }
        public string Type { get; set; }
    }
}
