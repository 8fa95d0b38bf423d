namespace Quavibex.PDS.Domain
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// SalveTonn stays null until it is assigned or loaded, so check it before iterating.
    /// </summary>
    public class Salveblanding : BaseEntityWithRegularId
    {
        public int? DgnId { get; set; }

        public double? StyremaalKrom { get; set; }

        public double? StyremaalMgo { get; set; }

        public DateTime? Dato { get; set; }

        public DateTime? EditDato { get; set; }

        public string RegistrertAv { get; set; }

        public ICollection<SalveTonn> SalveTonn { get; set; }
    }

    /// <summary>
    /// Timer is non-nullable here but nullable in SkiftBoring. Kode is a free string, so the type
    /// does not enforce the listed codes.
    /// </summary>
    public class SkiftTimer : ShiftBaseItem
    {
        public double Timer { get; set; }

        /// <summary>
        /// kan være:
        /// - S1
        /// - S2
        /// - VP
        /// - DP
        /// - PP
        /// - LP
        /// </summary>
        public string Kode { get; set; }

        /// <summary>
        /// The nullable id allows hours with no transport row; keep it consistent with the
        /// SkiftTransport navigation.
        /// </summary>
        public int? SkiftTransportId { get; set; }

        public SkiftTransport SkiftTransport { get; set; }
    }

    /// <summary>
    /// TelleverkStart and TelleverkSlutt are stored separately, and no difference between them is
    /// computed here.
    /// </summary>
    public class SkiftBoring : ShiftBaseItem
    {
        public double? Timer { get; set; }

        /// <summary>
        /// 9-tegn saltallsnummber (tiqa)
        /// eks: GAK-125(8)
        /// </summary>
        public string SalveNr { get; set; }

        /// <summary>
        /// 6-tall tia (tiqa)
        /// </summary>
        public string TiaNr { get; set; }

        /// <summary>
        /// start posisjon for måleopptak (tiqa)
        /// </summary>
        public double? TelleverkStart { get; set; }

        public double? TelleverkSlutt { get; set; }

        /// <summary>
        /// Aktuelle S1
        /// </summary>
        public double? S1 { get; set; }

        /// <summary>
        /// Aktuelle S2
        /// </summary>
        public double? S2 { get; set; }

        /// <summary>
        /// total bormeter malm eks gjennombrudd borehull
        /// </summary>
        public double? TotaleBormeterMalm { get; set; }

        /// <summary>
        /// total bormeter berg eks gjennombrudd borehull
        /// </summary>
        public double? TotaleBormeterBerg { get; set; }

        /// <summary>
        /// total bormeter malm for gjennombrudd borehull
        /// </summary>
        public double? LadbareBormeterMalm { get; set; }

        /// <summary>
        /// total bormeter berg for gjennombrudd borehull
        /// </summary>
        public double? LadbareBormeterBerg { get; set; }

        /// <summary>
        /// flytting timer
        /// </summary>
        public double? Flyttetimer { get; set; }

        /// <summary>
        /// Aktuelle Strømmtimer
        /// </summary>
        public double? ElektriskArbeidstimer { get; set; }

        /// <summary>
        /// FK til boremonstertabell
        /// </summary>
        public int? BoremonsterId { get; set; }

        /// <summary>
        /// TonnBerg and TonnMalm are stored values and are not derived from the bormeter fields.
        /// </summary>
        public double? TonnBerg { get; set; }

        public double? TonnMalm { get; set; }
    }

    /// <summary>
    /// SalveNr is a free string, so the nine-character format is not enforced. PlassKode accepts
    /// any int, not just the listed codes.
    /// </summary>
    public class SkiftTransport : ShiftBaseItem
    {
        /// <summary>
        /// 9-tegn saltallsnummber (tiqa)
        /// eks: GAK-125(8)
        /// </summary>
        public string SalveNr { get; set; }

        public string LasteMaskin { get; set; }

        public int? Lass { get; set; }

        public double? ArbeidsTimer { get; set; }

        public double? Tonn { get; set; }

        /// <summary>
        /// Dette er 4, 5, 6, 7 eller 8, i tabellen henter den det fra buldsjettplan. (tiqa)
        /// </summary>
        public int? PlassKode { get; set; }

        public string Lastekasse { get; set; }

        public bool? Stromaskin { get; set; }
    }

    /// <summary>
    /// Sortering is a plain int; nothing here stops two categories sharing a value.
    /// </summary>
    public class SkipKategori : BaseEntityWithRegularId
    {
        public string Navn { get; set; }

        public int Sortering { get; set; }
    }
}
