namespace PelneNo.Model
{
    public class Link
    {
        public int Id { get; set; }
        public int? ProjectId { get; set; }
        public int? A3Id { get; set; }
    }
}
