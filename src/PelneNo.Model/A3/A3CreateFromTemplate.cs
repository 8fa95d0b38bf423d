/*
 * Carries the request read by the A3 constructor that takes it, which copies asset, template,
 * title, category, goal and the suggestion and deviation links into the new A3. Status, Category,
 * IsPrivate and Participants are held here but are not read by that constructor.
 */
using PelneNo.Model.Users;
using System.Collections.Generic;

namespace PelneNo.Model.A3
{
    public class A3CreateFromTemplate
    {
        public int? AssetId { get; set; }
        public int A3TemplateId { get; set; }
        public string Title { get; set; }
        public string Status { get; set; }
        public string Category { get; set; }
        public int? CategoryId { get; set; }
        public int? ImprovementSuggestionId { get; set; }
        public int? DeviationId { get; set; }
        public string Goal { get; set; }
        public bool IsPrivate { get; set; }
        public bool HasCustomizedGroup { get; set; }
        public List<UserInfo> Participants { get; set; }
    }
}
