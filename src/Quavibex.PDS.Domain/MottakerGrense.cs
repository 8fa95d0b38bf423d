/*
 * Holds, per MottakerId and Dato, an optional maximum and minimum for each of 23 measures: oxides
 * and elements, H2O and four Cum size fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Quavibex.PDS.Domain
{
    public class MottakerGrense: BaseEntityWithRegularId
    {
        /// <summary>
        /// Required, so one MottakerId can have several rows told apart by date.
        /// </summary>
        public DateTime Dato { get; set; }
        public int MottakerId { get; set; }

        /// <summary>
        /// Max and Min are independent nullables, so either side can be absent, and nothing here
        /// checks that Min &lt;= Max.
        /// </summary>
        public double? TiO2Max { get; set; }
        public double? TiO2Min { get; set; }
        public double? SiO2Max { get; set; }
        public double? SiO2Min { get; set; }
        public double? Al2O3Max { get; set; }
        public double? Al2O3Min { get; set; }
        public double? MgOMax { get; set; }
        public double? MgOMin { get; set; }
        public double? CaOMax { get; set; }
        public double? CaOMin { get; set; }
        public double? MnOMax { get; set; }
        public double? MnOMin { get; set; }
        /// <summary>
        /// V2O5 here, while KvalitetStandardAnalyse stores V2O3, so the two cannot be matched by
        /// name.
        /// </summary>
        public double? V2O5Max { get; set; }
        public double? V2O5Min { get; set; }
        public double? Cr2O3Max { get; set; }
        public double? Cr2O3Min { get; set; }
        public double? P2O5Max { get; set; }
        public double? P2O5Min { get; set; }
        public double? SMax { get; set; }
        public double? SMin { get; set; }
        public double? FeMax { get; set; }
        public double? FeMin { get; set; }
        public double? NiMax { get; set; }
        public double? NiMin { get; set; }
        public double? CuMax { get; set; }
        public double? CuMin { get; set; }
        public double? CoMax { get; set; }
        public double? CoMin { get; set; }
        public double? NbMax { get; set; }
        public double? NbMin { get; set; }
        public double? ZnMax { get; set; }
        public double? ZnMin { get; set; }
        public double? PbMax { get; set; }
        public double? PbMin { get; set; }
        /// <summary>
        /// C has no field of that name on KvalitetStandardAnalyse or MicrodenseXrfAnalyse.
        /// </summary>
        public double? CMax { get; set; }
        public double? CMin { get; set; }
        /// <summary>
        /// KvalitetStandardAnalyse has no H2O field, whereas OppdragKjemisk does.
        /// </summary>
        public double? H2OMax { get; set; }
        public double? H2OMin { get; set; }
        /// <summary>
        /// Cum212 to Cum45 share their sizes with the cum_ fields on KvalitetStandardAnalyse.
        /// </summary>
        public double? Cum212Max { get; set; }
        public double? Cum212Min { get; set; }
        public double? Cum106Max { get; set; }
        public double? Cum106Min { get; set; }
        public double? Cum75Max { get; set; }
        public double? Cum75Min { get; set; }
        public double? Cum45Max { get; set; }
        public double? Cum45Min { get; set; }
    }
}
