/*
 * Carries one deviation with its custom fields, customer logo URL and language code for a
 * single-deviation report. ImageUrls starts empty and is filled by callers.
 */
using System.Collections.Generic;

namespace PelneNo.Model.PdfAndImage.Deviation
{
   public class DeviationReport
   {
        public PelneNo.Model.Deviation Deviation { get; set; }
        public string CustomerLogoUrl { get; set; }
        public string LanguageCode { get; set; }
        public List<string> ImageUrls { get; set; } = new List<string>();
        public List<CustomField> CustomFields { get; set; } = new List<CustomField>();

        public DeviationReport(PelneNo.Model.Deviation deviation, List<CustomField> customFields, string customerLogoUrl, string languageCode)
        {
            Deviation = deviation;
            CustomerLogoUrl = customerLogoUrl;
            LanguageCode = languageCode;
            // This replaces the empty default list, so a null argument leaves CustomFields null.
            CustomFields = customFields;
        }
    }
}
