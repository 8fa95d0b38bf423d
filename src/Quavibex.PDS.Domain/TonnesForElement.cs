/*
 * Holds nullable tonnages on top of BaseAnalysis, with the same members in the same order as
 * AnalysesForElement but prefixed with Tonn, TorreTonn excepted; a null member means no value was
 * set, not zero.
 */
using System;

namespace Quavibex.PDS.Domain
{
using System;
    
    public partial class TonnesForElement : BaseAnalysis
    {
        public Nullable<double> TorreTonn { get; set; }
        public Nullable<double> TonnH2O { get; set; }
        public Nullable<double> TonnTiO2 { get; set; }
        public Nullable<double> TonnP2O5 { get; set; }
        public Nullable<double> TonnS { get; set; }
        public Nullable<double> TonnCr2O3 { get; set; }
        public Nullable<double> TonnMgO { get; set; }
        public Nullable<double> TonnSiO2 { get; set; }
        public Nullable<double> TonnCaO { get; set; }
        public Nullable<double> TonnFe { get; set; }
        public Nullable<double> TonnAl2O3 { get; set; }
        public Nullable<double> TonnNi { get; set; }
        public Nullable<double> TonnCu { get; set; }
        public Nullable<double> TonnCo { get; set; }
    }
}
