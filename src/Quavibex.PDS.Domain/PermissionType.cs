/*
 * Permission kinds with explicit values 1 to 18, so each stored number stays fixed even if members
 * are reordered.
 */
namespace Quavibex.PDS.Domain
{
    public enum PermissionType
    {
        /// <summary>
        /// Because numbering starts at 1, default(PermissionType), which is 0, matches no named
        /// member.
        /// </summary>
        RegisterLabData = 1,
        RegisterOppredningData = 2,
        RegisterGruveData = 3,
        RegisterSkipningData = 4,
        ApproveLabData = 5,
        ApproveOppredningData = 6,
        ApproveGruveData = 7,
        ApproveSkipningData = 8,
        Administrator = 9,
        EditCustomReports = 10,
        GruveAdministrator = 11,
        LabAdministrator = 12,
        OppredningAdministrator = 13,
        SkipningAdministrator = 14,
        GenerateTiaDaily = 15,
        CreateOppdrag = 16,
        LesOppredningEop = 17,
        RegistrerLasterapport = 18
    }
}
