/*
 * Adds meter readings to ShiftBaseItem: an optional start and a required end value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quavibex.PDS.Domain
{
    public class GruveMaskinTimer : ShiftBaseItem
    {
        public double? TelleVerkStart { get; set; }
        public double TelleVerkSlutt { get; set; }
    }
}
