/*
 * The target type of GruveAOP.CreateEOP, with the same fields, except that EditDato is nullable
 * here, so these rows may lack an edit date while the source rows cannot.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class GruveEOP : BaseEntityWithRegularId
    {
        public int Aar { get; set; }
        public int MalmId { get; set; }
        public string KvalitetsNavn { get; set; }
        public DateTime? EditDato { get; set; }
        public double? TimerPrSkift { get; set; }
        public double? TonnPrTime { get; set; }
        public double? Driftsklarhet { get; set; }
        public double? UtnyttelsesGrad { get; set; }
        public double? AntallTrucker { get; set; }
        public double? MalmFaktor { get; set; }
        public double? BehovKonsentrat { get; set; }
        public double? GraabergFaktor { get; set; }

    }
}
