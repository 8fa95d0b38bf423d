/*
 * Holds one learning page with its material title, logo URL and language code for a report, and
 * copies the page's sections into a list at construction.
 */
using System.Collections.Generic;
using System.Linq;
using PelneNo.Model.Learning;

namespace PelneNo.Model.PdfAndImage.Learnings
{
    public class LearningPageReport
    {
        public LearningPageReport(string materialTitle, LearningItem page, string logoUrl, string languageCode)
        {
            MaterialTitle = materialTitle;
            Page = page;
            LogoUrl = logoUrl;
            LanguageCode = languageCode;
            // ToList takes a snapshot of the sections, so later changes to page.Sections are not
            // reflected. A null Sections collection throws here.
            Sections = page.Sections.ToList();
        }

        public string BackendUrl { get; set; }

        public string MaterialTitle { get; }
        public string LanguageCode { get; }
        public LearningItem Page { get; }
        public string LogoUrl { get; }
        public List<LearningItemSection> Sections { get; set; }
    }
}
