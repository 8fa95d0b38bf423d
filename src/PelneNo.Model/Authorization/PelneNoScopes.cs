/*
 * Holds string constants for API versions, API identifiers, the Azure AD scheme key, error message
 * keys and scope names, plus an enum of login error states.
 */
namespace PelneNo.Model.Authorization
{
    public static class PelneNoApiVersions
    {
        public const string V1 = "1.0";
        public const string Internal = "0.0";
    }

    public static class PelneNoApis
    {
        public const string PelneNoBackend = "pelneno-api";
        public const string PelneNoPublicApi = "public-api";
    }
    public static class PelneNoAuthConstants
    {
        public const string AzureAd = "AzureAd";
    }
    public static class PelneNoMessages
    {
        public const string ErrorNotAuthorizedAction = "ErrorNotAuthorizedAction";
        public const string ErrorAlreadyExists = "ErrorAlreadyExists";
        public const string ErrorEmptyDataSourceId = "ErrorEmptyDataSourceId";
        /// <summary>
        /// The constant's name says MissingOrNotValid but its value is ErrorBoardIdNotValid, and
        /// the value is the string any consumer must match.
        /// </summary>
        public const string ErrorBoardIdMissingOrNotValid = "ErrorBoardIdNotValid";
    }


    public static class PelneNoScopes
    {
        public const string ApiRead = "api.read";
        public const string ApiWrite = "api.write";

        /// <summary>
        /// These two scopes are the entries PelneNoApiPolicies adds to every area's read or write
        /// list respectively.
        /// </summary>
        public const string PublicApiReadAll = "public.api.read";
        public const string PublicApiWriteAll = "public.api.write";
        

        /// <summary>
        /// Area scopes follow Area.Read and Area.ReadWrite, e.g. Tasks.Read and Tasks.ReadWrite,
        /// both listed in Tasks_Minimum_Read.
        /// </summary>
        public const string DataRead= "Data.Read";
        public const string DataReadWrite = "Data.ReadWrite";

        public const string ProjectsRead = "Projects.Read";
        public const string ProjectsReadWrite= "Projects.ReadWrite";

        public const string UserManagementRead = "UserManagement.Read";
        public const string UserManagementReadWrite = "UserManagement.ReadWrite";

        public const string ImprovementsRead = "Improvements.Read";
        public const string ImprovementsReadWrite = "Improvements.ReadWrite";

        public const string IncidentsRead = "Incidents.Read";
        public const string IncidentsReadWrite = "Incidents.ReadWrite";

        public const string TasksRead = "Tasks.Read";
        public const string TasksReadWrite = "Tasks.ReadWrite";

        public const string BoardsRead = "Boards.Read";
        public const string BoardsReadWrite = "Boards.ReadWrite";

        public const string InternalInvoicing = "internal.api.invoicing";

    }

    /// <summary>
    /// None is declared first, so it is value 0 and the enum's default.
    /// </summary>
    public enum ErrorLoginStates
    {
        None,
        AzureAdNotInPelneNo,
        AzureAdSignupAlreadyUser,
        AzureOnlyTeamsAllowed,
        AzureAdInvalidLoginForUser

    }
}
