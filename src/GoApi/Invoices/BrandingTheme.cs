/*
 * Branding theme record read by BrandingThemeService; the keyed Id has an internal setter, so code
 * outside this assembly can only read it.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace GoApi.Invoices
{
    public class BrandingTheme : Core.DataObject
    {
        [Key]
        public long? Id { get; internal set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string CountryCode { get; set; }
        public string LanguageCode { get; set; }

    }
}
