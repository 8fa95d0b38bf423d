/*
 * A business unit's language and its optional licence count; UserLicenses is null when no count is
 * set.
 */
namespace PelneNo.Model.Assets
{
    public class BusinessUnit
    {
        public string Language { get; set; }
        public int? UserLicenses { get; set; }
    }
}
