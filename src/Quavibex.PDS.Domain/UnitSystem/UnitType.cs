/*
 * Enumerates 68 unit kinds, each tagged with a text through DescriptionAttribute from
 * System.ComponentModel, which reflection can read back. No member has an explicit value, so each
 * number comes from its position: Analyse is 0, Tonn 1, AOP 2, and so on up to 67. Inserting,
 * removing or reordering a member shifts every later number, and that matters wherever these
 * numbers are persisted or compared. Several descriptions repeat, so a description does not always
 * identify a single member.
 */
using System.ComponentModel;

namespace Quavibex.PDS.Domain.UnitSystem
{
    public enum UnitType
    {
        [Description("Analyse")]
        Analyse,
        
        /// <summary>
        /// This member is 1 and shares the description "Tonn" with GruveTonn (9) and MicrodenseTonn
        /// (34), so matching on that text alone returns three members.
        /// </summary>
        [Description("Tonn")]
        Tonn, 
        
        /// <summary>
        /// AOP (2) is described as "AOP Oppredning", while AOPGruve (13) is described only as
        /// "AOP"; EOP (30) and EOPGruve (29) split their texts the same way.
        /// </summary>
        [Description("AOP Oppredning")]
        AOP, 
        
        /// <summary>
        /// The three members numbered 3 to 5 have descriptions that differ from their names; the
        /// plain one reads "Typisk verdi".
        /// </summary>
        [Description("Typisk verdi")]
        Styremaal,

        [Description("Styremål minimum")]
        StyremaalMin, 

        [Description("Styremål maximum")]
        StyremaalMax, 

        [Description("Siktemål salveblanding")]
        SiktemaalSalveblanding, 

        [Description("Utbytte")]
        Utbytte,
        
        [Description("Døgntall")]
        Dogn,

        [Description("Tonn")]
        GruveTonn,

        [Description("Lass")]
        GruveLass,
        
        /// <summary>
        /// GruveTimer is 11 and shares the description "Timer" with MicrodenseTimer (33).
        /// </summary>
        [Description("Timer")]
        GruveTimer,
        
        [Description("Testdata")]
        TestData,

        [Description("AOP")]
        AOPGruve,

        [Description("Gruvefaktorer")]
        GruveFaktor,

        [Description("Maskintimer")]
        MaskinTimer,

        [Description("Driftstimer")]
        DriftsTimer,

        [Description("Driftsklarhet")]
        Driftsklarhet,

        [Description("Tonn totalt")]
        GruveTonnTotal,

        [Description("Lass totalt")]
        GruveLassTotal,

        [Description("Timer totalt")]
        GruveTimerTotal,

        [Description("Tonn entreprenør")]
        EntreprenorTonn,

        [Description("Ubemannede timer")]
        UbemannetTimer,

        [Description("Overtids timer")]
        OvertidsTimer,

        [Description("Antall skift")]
        AntallSkift,

        [Description("Tonn boret")]
        TonnBoret,

        [Description("Tonn pr skift")]
        TonnPerSkift,

        [Description("Bergfangst per enhet")]
        BergfangstPerUnit,

        [Description("Produktivitet tonn pr maskintime")]
        BergfangstPerMaskintime,

        [Description("EOP")]
        EOPGruve,
        
        [Description("EOP Oppredning")]
        EOP,

        [Description("Malmtype produsert pr dag")]
        MalmTypeProdusert,

        [Description("Microdense analyse")]
        MicrodenseDognAnalyse,

        [Description("Timer")]
        MicrodenseTimer,

        [Description("Tonn")]
        MicrodenseTonn,

        [Description("Stans av produksjon")]
        DriftStans,

        [Description("Microdense analyse av total produksjon")]
        MicrodenseTotalProductionDognAnalyse,

        [Description("Utnyttelse av tilgjengelig tid gruvemaskiner")]
        UtnyttelseAvTilgjengeligTid,

        [Description("Microdense beholdning")]
        MicrodenseInventory,

        [Description("Wellelin AOP")]
        WellelinAOP,

        /// <summary>
        /// This is 40 by position, like every member here, because no explicit value is given.
        /// </summary>
        [Description("Microdense tonn pr time")]
	    MicrodenseProductionPrHour,

        [Description("Antall trucker brukt")]
        AntallTrucker,

        [Description("Produktivitet tonn totalt pr maskintime")]
        TonnTotaltPerMaskintime,

        [Description("Silobeholdning")]
        Silobeholdning,
        
        [Description("Mineralanalyse")]
        Mineralanalyse,

        [Description("Analysetelling")]
        Analysetelling,

        [Description("Standardavvik Axios")]
        StandardavvikAxios,
        
        [Description("Standardavvik Sikt")]
        StandardavvikSikt,

        [Description("Standardavvik Kjemisk")]
        StandardavvikKjemisk,

        [Description("Standardavvik MagiXpro")]
        StandardavvikMagiXpro,

        [Description("Standardavvik Ilmenittskipninger")]
        StandardavvikIlmenittSkipning,

        [Description("Standardavvik Magnetittskipninger")]
        StandardavvikMagnetittSkipning,

        [Description("Kvalitetskontroll analyse Axios")]
        KvalitetsAnalyseAxios,

        [Description("Analyser totalavgang")]
        TotalavgangAnalyser,

        [Description("Tonn Totalavgang")]
        TotalavgangTonn,

        [Description("Wellelin EOP")]
        WellelinEOP,

        [Description("Kvalitetskontroll analyse MagiXpro")]
        KvalitetsAnalyseMagiXpro,

        [Description("Kvalitetskontroll analyse Sikt")]
        KvalitetsAnalyseSikt,

        [Description("Kvalitetskontroll analyse Kjemisk")]
        KvalitetsAnalyseKjemisk,

        [Description("PI tag")]
        PITag,

        [Description("Tonn per skift per uke")]
        TonnPerSkiftPerWeek,

        [Description("Stans av produksjon hele verket")]
        DriftStansVerket,

        [Description("Tonn/time produksjon")]
        TonnPrTimeProduksjon,

        /// <summary>
        /// Goal is 63 by position; any stored value for it depends on the order of every member
        /// above it.
        /// </summary>
        [Description("Målstyring")]
        Goal,
        
        [Description("Hana forbruk")]
        HanaForbruk,

        [Description("Silooverføring")]
        SiloOverforing,

        [Description("Tonn salg/skipet fra silo")]
        TonnSalg,

        /// <summary>
        /// This is the last member, 67, so new kinds appended after it leave every existing number
        /// unchanged, while a kind inserted earlier would renumber all members below it.
        /// </summary>
        [Description("Sikeanalyser totalavgang")]
        TotalAvgangSikteAnalyser
        
    }
}
