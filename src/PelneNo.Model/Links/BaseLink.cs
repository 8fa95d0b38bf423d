/*
 * Describes a titled URL with an id and a link type string; StrategyGoalLink builds on it.
 */
namespace PelneNo.Model.Links
{
    public class BaseLink
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public string LinkType { get; set; }
    }
}
