/*
 * Holds label keys whose values equal their names, so a key reads the same in code and in
 * translations. They cover missing access, missing items, and business-unit admin errors such as
 * duplicate names, assets with children, units in use, top-level-only rules and exceeded user or
 * licence limits.
 */
namespace PelneNo.Model.Languages
{
    public static class PelneNoLabels
    {
        public const string COMMON_NO_ACCESS = "COMMON_NO_ACCESS";
        public const string COMMON_NOT_EXIST = "COMMON_NOT_EXIST";
        public const string ADMIN_BUSINESSUNIT_DUPLICATE_NAME = "ADMIN_BUSINESSUNIT_DUPLICATE_NAME";
        public const string ADMIN_ASSET_HAS_CHILDREN = "ADMIN_ASSET_HAS_CHILDREN";
        public const string ADMIN_BUSINESSUNIT_IS_IN_USE = "ADMIN_BUSINESSUNIT_IS_IN_USE";
        public const string ADMIN_BUSINESSUNIT_ONLY_TOPLEVEL = "ADMIN_BUSINESSUNIT_ONLY_TOPLEVEL";

        public const string ADMIN_BUSINESSUNIT_USERS_EXCEEDED = "ADMIN_BUSINESSUNIT_USERS_EXCEEDED";
        public const string ADMIN_BUSINESSUNIT_LICENSES_EXCEEDED = "ADMIN_BUSINESSUNIT_LICENSES_EXCEEDED";
    }
}
