/*
 * Shared base fields for analysis records: a timestamp, sample codes and an optional fraction
 * reference.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quavibex.PDS.Domain
{
    public class BaseAnalysis : BaseEntityWithRegularId
    {
        public int DgnId { get; set; }

        /// <summary>
        /// SQL smalldatetime keeps the time only to the minute.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? Tidspunkt { get; set; }

        public string PrKode { get; set; }

        /// <summary>
        /// Validation allows at most one character.
        /// </summary>
        [MaxLength(1)]
        public string PrType { get; set; }

        public int? FrakId { get; set; }
        public string Fraksjon { get; set; }
    }
}
