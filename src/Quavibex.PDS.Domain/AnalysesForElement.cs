/*
 * Holds nullable per-element values plus TorreTonn on top of BaseAnalysis; the members match
 * TonnesForElement one for one, in the same order, without the Tonn prefix, and null means no
 * value rather than zero.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class AnalysesForElement : BaseAnalysis
    {
        public Nullable<double> TorreTonn { get; set; }
        public Nullable<double> H2O { get; set; }
        public Nullable<double> TiO2 { get; set; }
        public Nullable<double> P2O5 { get; set; }
        public Nullable<double> S { get; set; }
        public Nullable<double> Cr2O3 { get; set; }
        public Nullable<double> MgO { get; set; }
        public Nullable<double> SiO2 { get; set; }
        public Nullable<double> CaO { get; set; }
        public Nullable<double> Fe { get; set; }
        public Nullable<double> Al2O3 { get; set; }
        public Nullable<double> Ni { get; set; }
        public Nullable<double> Cu { get; set; }
        public Nullable<double> Co { get; set; }
    }
}
