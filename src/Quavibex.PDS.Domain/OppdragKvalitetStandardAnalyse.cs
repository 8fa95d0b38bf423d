/*
 * Holds one row of analysis results for a sample as nullable doubles, so a missing value reads as
 * null rather than zero. The class only stores values and computes nothing, so callers decide how
 * the columns are combined.
 */
namespace Quavibex.PDS.Domain
{
    public class OppdragKvalitetStandardAnalyse
    {
        /// <summary>
        /// Declares its own int Id and derives from no base class, unlike OppdragXrf and
        /// OppdragSikt.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Has three states, null, true or false, so any caller filtering on it must decide how
        /// null is treated.
        /// </summary>
        public bool? EksluderFraBeregning { get; set; }

        public int SampleNumber { get; set; }

        public double? TiO2 { get; set; }

        public double? P2O5 { get; set; }

        public double? S { get; set; }

        public double? Cr2O3 { get; set; }

        public double? MgO { get; set; }

        public double? SiO2 { get; set; }

        public double? CaO { get; set; }

        public double? Fe { get; set; }

        public double? Al2O3 { get; set; }

        public double? Ni { get; set; }

        public double? Cu { get; set; }

        public double? Co { get; set; }

        public double? Ba { get; set; }

        public double? Ce { get; set; }

        public double? Cl { get; set; }

        public double? K2O { get; set; }

        public double? La { get; set; }

        public double? MnO { get; set; }

        public double? Na2O { get; set; }

        public double? Nb { get; set; }

        public double? Pb { get; set; }

        public double? Sr { get; set; }

        public double? Th { get; set; }

        public double? V2O3 { get; set; }

        public double? Y { get; set; }

        public double? Zn { get; set; }

        public double? Zr { get; set; }

        /// <summary>
        /// Spelled cum_212um in lowercase, unlike CUM_212UM in OppdragSikt; the two classes share
        /// no code, so no value is carried between them here.
        /// </summary>
        public double? cum_212um { get; set; }

        public double? cum_106um { get; set; }

        public double? cum_75um { get; set; }

        public double? cum_45um { get; set; }

        public double? Magnetisk { get; set; }

        public double? Satmavl { get; set; }

        public double? SpVekt { get; set; }

        public double? TiO2_total { get; set; }

        public double? TiO2_HCl { get; set; }

        public double? H2O { get; set; }

        public double? Fett { get; set; }
    }
}
