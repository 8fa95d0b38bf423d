/*
 * Carries the input for creating an A3: title, style, privacy and group flags, a participant list,
 * and asset, category, template and improvement-suggestion ids that may each be null.
 */
using System.Collections.Generic;
using PelneNo.Model.Users;

namespace PelneNo.Model.A3
{
    public class NewA3
    {
        public string Style { get; set; }
        public int Id { get; set; }
        public int? AssetId { get; set; }
        public  bool IsPrivate { get; set; }
        public bool HasCustomizedGroup  { get; set; }
        public string Title { get; set; }
        public int? CategoryId { get; set; }
        public int? TemplateId { get; set; }
        public int? ImprovementSuggestionId { get; set; }
       
        public List<UserInfo> Participants { get; set; }

    }
}
