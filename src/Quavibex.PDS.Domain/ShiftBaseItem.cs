namespace Quavibex.PDS.Domain
{
    using System;

    /// <summary>
    /// Base for SkiftTimer, SkiftBoring and SkiftTransport. Dato is non-nullable and is
    /// DateTime.MinValue if never set, while EditDato may be null.
    /// </summary>
    public class ShiftBaseItem : BaseEntityWithRegularId
    {
        /// <summary>
        /// Aktuelle Skift
        /// </summary>
        public string Skift { get; set; }

        /// <summary>
        /// AKtuell Nr
        /// </summary>
        public string MaskinNr { get; set; }

        /// <summary>
        /// Aktuelle Ærtid
        /// </summary>
        public bool Overtid { get; set; }

        /// <summary>
        /// oprettet dato
        /// </summary>
        public DateTime Dato { get; set; }

        /// <summary>
        /// opdateret dato
        /// </summary>
        public DateTime? EditDato { get; set; }
    }
}
