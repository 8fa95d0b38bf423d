/*
 * Holds one nullable value per element or oxide on top of BaseAnalysis, named in upper case. The
 * names differ in case from the AnalyseEnheter keys and the StandardAvvik Xrf_ columns, e.g. TIO2
 * against TiO2, so a case-sensitive match between them fails.
 */
using System;
 

namespace Quavibex.PDS.Domain
{
using System;
    
    public partial class XrfAnalyse : BaseAnalysis
    {        
        public Nullable<double> TIO2 { get; set; }
        public Nullable<double> P2O5 { get; set; }
        public Nullable<double> S { get; set; }
        public Nullable<double> CR2O3 { get; set; }
        public Nullable<double> MGO { get; set; }
        public Nullable<double> SIO2 { get; set; }
        public Nullable<double> CAO { get; set; }
        public Nullable<double> FE { get; set; }
        public Nullable<double> AL2O3 { get; set; }
        public Nullable<double> NI { get; set; }
        public Nullable<double> CU { get; set; }
        public Nullable<double> CO { get; set; }
        /// <summary>
        /// BA, CE, CL, LA, TH and Y have no Xrf_ column in StandardAvvik and no key in
        /// AnalyseEnheter.
        /// </summary>
        public Nullable<double> BA { get; set; }
        public Nullable<double> CE { get; set; }
        public Nullable<double> CL { get; set; }
        public Nullable<double> K2O { get; set; }
        public Nullable<double> LA { get; set; }
        public Nullable<double> MNO { get; set; }
        public Nullable<double> NA2O { get; set; }
        public Nullable<double> NB { get; set; }
        public Nullable<double> PB { get; set; }
        public Nullable<double> SR { get; set; }
        public Nullable<double> TH { get; set; }
        public Nullable<double> V2O3 { get; set; }
        public Nullable<double> Y { get; set; }
        public Nullable<double> ZN { get; set; }
        public Nullable<double> ZR { get; set; }
    }
}
