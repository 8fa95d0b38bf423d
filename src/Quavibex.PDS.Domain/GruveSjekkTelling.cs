/*
 * Records a Telleverk reading for a Maskin on a date, with an optional GruveMaskinTimerId
 * reference.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quavibex.PDS.Domain
{
    public class GruveSjekkTelling : BaseEntityWithRegularId
    {
        public string Maskin { get; set; }
        public double? Telleverk { get; set; }
        public DateTime Dato { get; set; }
        public int? GruveMaskinTimerId { get; set; }
    }
}
