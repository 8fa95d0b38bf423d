/*
 * Enumerations used by AssignmentAgreement fields. Risk level and company credentials run from 0
 * (Low, Ok) to 3 (High, Doubtful) and are declared highest first. Every other enum here starts at
 * 0, and that zero member is what an unset field holds.
 */
namespace GoApi.Quality
{
    public enum AssignmentRiskLevel
    {
        High = 3,
        Elevated = 2,
        Normal = 1,
        Low = 0
    }

    public enum AssignmentCompanyCredentialsType
    {
        Doubtful = 3,
        Concerns = 2,
        Evenly = 1,
        Ok = 0
    }

    public enum AssignmentAuthorizationDocumentType
    {
        IsChecked = 0,
        CheckedWithDocuSign = 1,
        CheckedWithAgreement = 2
    }

    public enum AssignmentProxyIdentificationType
    {
        PaperAndOriginal = 0,
        DocuSign = 1
    }

    public enum AssignmentOutgoingInvoicesReceivedByType
    {
        Email = 0,
        ScannedLetter = 1,
        PrintedLetter = 2
    }

    public enum AssignmentCashRegisterDataAccessedViaType
    {
        OfficeFolder = 0,
        NormeTixPlugin = 1
    }

    public enum PreviousAccountantDemandsStatus
    {
        DemandsStatus_NotRequested = 0,
        DemandsStatus_Pending = 1,
        DemandsStatus_Received = 2
    }
}
