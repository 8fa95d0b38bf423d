/*
 * Holds one row of nullable element and oxide values, linked to a sample through the integer
 * ProveId. It has the same shape as OppdragXrd: the same base class, a ProveId and only nullable
 * doubles, with no calculation of its own.
 */
namespace Quavibex.PDS.Domain
{
    /// <summary>
    /// ProveId is a non-nullable int, so an unset row carries 0, not null.
    /// </summary>
    public class OppdragXrf : BaseEntityWithRegularId
    {
        // FK
        public int ProveId { get; set; }

        /// <summary>
        /// Many names match OppdragKvalitetStandardAnalyse, such as TiO2, Fe and SiO2, but the two
        /// classes are unrelated types, so no value is copied between them here.
        /// </summary>
        public double? TiO2 { get; set; }

        public double? Fe { get; set; }

        public double? SiO2 { get; set; }

        public double? Al2O3 { get; set; }

        public double? MgO { get; set; }

        public double? CaO { get; set; }

        public double? MnO { get; set; }

        public double? V2O3 { get; set; }

        public double? Cr2O3 { get; set; }

        public double? P2O5 { get; set; }

        public double? S { get; set; }

        public double? K2O { get; set; }

        public double? Na2O { get; set; }

        public double? Zn { get; set; }

        public double? Ni { get; set; }

        public double? Cu { get; set; }

        public double? Co { get; set; }

        public double? Nb { get; set; }

        public double? Sr { get; set; }

        public double? Zr { get; set; }

        public double? Pb { get; set; }

        public double? Cl { get; set; }

        public double? Ce { get; set; }

        public double? Th { get; set; }

        public double? La { get; set; }

        public double? Ba { get; set; }

        public double? Y { get; set; }

        /// <summary>
        /// The properties from Cd through Au have no counterpart in OppdragKvalitetStandardAnalyse.
        /// </summary>
        public double? Cd { get; set; }

        public double? F { get; set; }

        public double? Hg { get; set; }

        public double? As { get; set; }

        public double? Se { get; set; }

        public double? Rb { get; set; }

        public double? Pd { get; set; }

        public double? Ag { get; set; }

        public double? Sn { get; set; }

        public double? Sb { get; set; }

        public double? W { get; set; }

        public double? Au { get; set; }
    }
}
