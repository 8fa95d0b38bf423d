/*
 * Holds one nullable value per mineral phase on top of BaseAnalysis. Each property name equals a
 * string returned in the roentgen region of AnalyseEnheter, including the lower-case apatite, so
 * renaming a property here without changing that string breaks the match.
 */
using System;

namespace Quavibex.PDS.Domain
{
using System;
    
    public partial class XrdAnalyse : BaseAnalysis
    {        
        public Nullable<double> Ilmenite { get; set; }
        public Nullable<double> Hematite { get; set; }
        public Nullable<double> Magnetite { get; set; }
        public Nullable<double> Rutile { get; set; }
        public Nullable<double> Pyrite { get; set; }
        public Nullable<double> Chalcopyrite { get; set; }
        public Nullable<double> Pyrrhotite_3T { get; set; }
        public Nullable<double> Hypersthene { get; set; }
        public Nullable<double> Augite_Px { get; set; }
        public Nullable<double> Forsterite_iron { get; set; }
        public Nullable<double> Andesine_An50_C1structure { get; set; }
        public Nullable<double> Biotite_1M_Mica { get; set; }
        public Nullable<double> Phlogopite_1M_Mica { get; set; }
        public Nullable<double> Calcite { get; set; }
        public Nullable<double> Quartz { get; set; }
        public Nullable<double> apatite { get; set; }
        public Nullable<double> Spinel { get; set; }
        public Nullable<double> Antigorite { get; set; }
    }
}
