/*
 * Holds one row of results as nullable doubles. Each element name has a value and a matching LLOD
 * property, followed by standalone measurements. The class keeps each value apart from its LLOD
 * partner and enforces no link between them, so either one can be null while the other is set.
 */
namespace Quavibex.PDS.Domain
{
    public class OppdragVann : BaseEntityWithRegularId
    {
        /// <summary>
        /// Each element from Al to Zn is declared as a pair, X and then XLLOD, with the X names in
        /// alphabetical order; keep that pairing when adding an element.
        /// </summary>
        public double? Al { get; set; }

        public double? AlLLOD { get; set; }

        public double? Ca { get; set; }

        public double? CaLLOD { get; set; }

        public double? Cd { get; set; }

        public double? CdLLOD { get; set; }

        public double? Cl { get; set; }

        public double? ClLLOD { get; set; }

        public double? Co { get; set; }

        public double? CoLLOD { get; set; }

        public double? Cr { get; set; }

        public double? CrLLOD { get; set; }

        public double? Cu { get; set; }
        
        public double? CuLLOD { get; set; }

        public double? F { get; set; }

        public double? FLLOD { get; set; }
        
        public double? Fe { get; set; }

        public double? FeLLOD { get; set; }

        public double? Hg { get; set; }

        public double? HgLLOD { get; set; }

        public double? K { get; set; }

        public double? KLLOD { get; set; }

        public double? Mg { get; set; }

        public double? MgLLOD { get; set; }

        public double? Mn { get; set; }

        public double? MnLLOD { get; set; }

        public double? Na { get; set; }

        public double? NaLLOD { get; set; }

        public double? Ni { get; set; }

        public double? NiLLOD { get; set; }

        public double? P { get; set; }

        public double? PLLOD { get; set; }

        public double? Pb { get; set; }

        public double? PbLLOD { get; set; }

        public double? Si { get; set; }

        public double? SiLLOD { get; set; }

        public double? Ti { get; set; }

        public double? TiLLOD { get; set; }

        public double? Zn { get; set; }

        public double? ZnLLOD { get; set; }

        /// <summary>
        /// Filter, the PlusFilter values, DryStuff and GlowRest are separate properties; nothing
        /// here derives one from another, so the code that fills them must keep them consistent.
        /// </summary>
        public double? Filter { get; set; }

        public double? DryStuffPlusFilter { get; set; }

        public double? GlowRestPlusFilter { get; set; }

        public double? Liter { get; set; }

        public double? Temperature { get; set; }

        public double? DryStuff { get; set; }

        public double? GlowRest { get; set; }

        public double? Konduktivitet { get; set; }

        public double? PH { get; set; }

        public double? Olje { get; set; }

        public double? NH4 { get; set; }

        public double? NO2 { get; set; }

        public double? NO3 { get; set; }

        /// <summary>
        /// NO3NO2 is its own stored property and is not computed from NO3 and NO2.
        /// </summary>
        public double? NO3NO2 { get; set; }

        public double? NTot { get; set; }

        public double? T { get; set; }

    }
}
