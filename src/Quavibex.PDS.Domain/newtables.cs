/*
 * Declares several small record types that refer to each other only through integer keys and a few
 * object references. OppdragOppsett and OppdragsProve carry a ReferanseNummer, OppdragsProve also
 * holds an Oppdrag, and SiloMaaling holds both a SiloId and a Silo. None of the types validates or
 * computes anything; they only carry values, so keeping an id consistent with its matching
 * reference is left to whatever code fills them.
 */
namespace Quavibex.PDS.Domain
{
    /// <summary>
    /// Has no base class and no Id of its own, so a row is identified only by its fields; BrukerId
    /// is a long while MailGruppeId is an int.
    /// </summary>
    public class MailGruppeBruker
    {
        public string BrukerNavn { get; set; }

        public long BrukerId { get; set; }

        public int MailGruppeId { get; set; }
    }

    /// <summary>
    /// Pairs a ReferanseNummer with a TabellFeltId; both are non-nullable ints, so an unset value
    /// is 0.
    /// </summary>
    public class OppdragOppsett : BaseEntityWithRegularId
    {
        public int ReferanseNummer { get; set; }

        public int TabellFeltId { get; set; }
    }

    public class OppdragsAnalyseForslag : BaseEntityWithRegularId
    {
        public string Tittel { get; set; }

        public int TabellFeltId { get; set; }
    }

    public class OppdragsKategori : BaseEntityWithRegularId
    {
        public string Kategori { get; set; }
    }

    /// <summary>
    /// ReferanseNummer is a plain int and Oppdrag is a separate object reference; setting one does
    /// not update the other.
    /// </summary>
    public class OppdragsProve : BaseEntityWithRegularId
    {
        public int ReferanseNummer { get; set; }

        public int Nummer { get; set; }

        public string Navn { get; set; }

        /// <summary>
        /// Three-state flag with the same shape as in OppdragKvalitetStandardAnalyse; null is not
        /// the same as false.
        /// </summary>
        public bool? EksluderFraBeregning { get; set; }

        public System.DateTime? RegistreringsDato { get; set; }

        public Oppdrag Oppdrag { get; set; }
    }

    /// <summary>
    /// Derives from BaseAnalysis and holds two parallel groups, CUM_ and PRO_, over the same 28
    /// four-digit suffixes, plus Rundhet.
    /// </summary>
    public class SikteAnalyse : BaseAnalysis
    {
        /// <summary>
        /// The suffixes are four digits with leading zeros, such as CUM_0850. The set includes 0425
        /// where OppdragSikt uses CUM_417UM, so the two classes do not match name for name.
        /// </summary>
        public double? CUM_9423 { get; set; }

        public double? CUM_6700 { get; set; }

        public double? CUM_4699 { get; set; }

        public double? CUM_3350 { get; set; }

        public double? CUM_2360 { get; set; }

        public double? CUM_1700 { get; set; }

        public double? CUM_1180 { get; set; }

        public double? CUM_0850 { get; set; }

        public double? CUM_0710 { get; set; }

        public double? CUM_0600 { get; set; }

        public double? CUM_0500 { get; set; }

        public double? CUM_0425 { get; set; }

        public double? CUM_0355 { get; set; }

        public double? CUM_0300 { get; set; }

        public double? CUM_0250 { get; set; }

        public double? CUM_0212 { get; set; }

        public double? CUM_0180 { get; set; }

        public double? CUM_0150 { get; set; }

        public double? CUM_0125 { get; set; }

        public double? CUM_0106 { get; set; }

        public double? CUM_0090 { get; set; }

        public double? CUM_0075 { get; set; }

        public double? CUM_0063 { get; set; }

        public double? CUM_0053 { get; set; }

        public double? CUM_0045 { get; set; }

        public double? CUM_0038 { get; set; }

        public double? CUM_0032 { get; set; }

        public double? CUM_0020 { get; set; }

        /// <summary>
        /// PRO_ values are stored alongside the CUM_ values; this class does not derive them from
        /// the CUM_ values.
        /// </summary>
        public double? PRO_9423 { get; set; }

        public double? PRO_6700 { get; set; }

        public double? PRO_4699 { get; set; }

        public double? PRO_3350 { get; set; }

        public double? PRO_2360 { get; set; }

        public double? PRO_1700 { get; set; }

        public double? PRO_1180 { get; set; }

        public double? PRO_0850 { get; set; }

        public double? PRO_0710 { get; set; }

        public double? PRO_0600 { get; set; }

        public double? PRO_0500 { get; set; }

        public double? PRO_0425 { get; set; }

        public double? PRO_0355 { get; set; }

        public double? PRO_0300 { get; set; }

        public double? PRO_0250 { get; set; }

        public double? PRO_0212 { get; set; }

        public double? PRO_0180 { get; set; }

        public double? PRO_0150 { get; set; }

        public double? PRO_0125 { get; set; }

        public double? PRO_0106 { get; set; }

        public double? PRO_0090 { get; set; }

        public double? PRO_0075 { get; set; }

        public double? PRO_0063 { get; set; }

        public double? PRO_0053 { get; set; }

        public double? PRO_0045 { get; set; }

        public double? PRO_0038 { get; set; }

        public double? PRO_0032 { get; set; }

        public double? PRO_0020 { get; set; }

        public double? Rundhet { get; set; }
    }

    /// <summary>
    /// Inn, Overfor and Tonnjustering are independent nullable flags; nothing here stops more than
    /// one of them being true at once.
    /// </summary>
    public class SiloKode : BaseEntityWithRegularId
    {
        public int SiloId { get; set; }

        public string PrKode { get; set; }

        public bool? Inn { get; set; }

        public bool? Overfor { get; set; }

        public bool? Tonnjustering { get; set; }
    }

    public class SiloMaaling : BaseEntityWithRegularId
    {
        /// <summary>
        /// Dato and KlokkeSlett are two separate non-nullable DateTime values; the class neither
        /// combines them nor checks one against the other.
        /// </summary>
        public System.DateTime Dato { get; set; }

        public System.DateTime KlokkeSlett { get; set; }

        /// <summary>
        /// Both Silo and SiloId are present, and this class does not keep them in step.
        /// </summary>
        public SiloInfo Silo { get; set; }

        public int SiloId { get; set; }

        /// <summary>
        /// Nivaa is non-nullable and so always has a value, while Tonn and the stock figures are
        /// nullable and may be absent for a reading.
        /// </summary>
        public double Nivaa { get; set; }

        public double? Tonn { get; set; }

        public double? TonnSiloBeholdning { get; set; }

        public double? SiloBeholdningTorr { get; set; }

        public double? SiloBeholdningFuktig { get; set; }
    }
}
