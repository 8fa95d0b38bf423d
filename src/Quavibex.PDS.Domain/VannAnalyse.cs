/*
 * Holds one water sample on top of BaseAnalysis: a ProveMerking label, an optional
 * RegistreringsDato and nullable readings, where null means no value rather than zero.
 */
using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
using System;
    
    public partial class VannAnalyse : BaseAnalysis
    {
        /// <summary>
        /// MaxLength is metadata read by validation or data-mapping code; the setter itself accepts
        /// longer strings, so the limit of 11 is enforced only where that metadata is checked.
        /// </summary>
        [MaxLength(11)]
        public string ProveMerking { get; set; }
        public Nullable<System.DateTime> RegistreringsDato { get; set; }
        /// <summary>
        /// Ca, Mg, Cu, Cr, Ni and Co each have a _MGL and a _GR member, set independently of each
        /// other.
        /// </summary>
        public Nullable<double> CA_MGL { get; set; }
        public Nullable<double> CA_GR { get; set; }
        public Nullable<double> MG_MGL { get; set; }
        public Nullable<double> MG_GR { get; set; }
        public Nullable<double> CU_MGL { get; set; }
        public Nullable<double> CU_GR { get; set; }
        public Nullable<double> CR_MGL { get; set; }
        public Nullable<double> CR_GR { get; set; }
        public Nullable<double> NI_MGL { get; set; }
        public Nullable<double> NI_GR { get; set; }
        public Nullable<double> CO_MGL { get; set; }
        public Nullable<double> CO_GR { get; set; }
        public Nullable<double> PH { get; set; }
        public Nullable<double> COND_USCM { get; set; }
        public Nullable<double> SUSP_STOFF { get; set; }
        public Nullable<double> GL_REST_MG { get; set; }
        public Nullable<double> M3_time_AIM { get; set; }
        public Nullable<double> M3_time { get; set; }
        public Nullable<double> OLJE_MGL { get; set; }
        /// <summary>
        /// Ni_Filt matches the string returned by AnalyseEnheter.Ni_filt_mgl.
        /// </summary>
        public Nullable<double> Ni_Filt { get; set; }
        public Nullable<double> T { get; set; }
        public Nullable<double> Filter { get; set; }
        public Nullable<double> Liter { get; set; }
        public Nullable<double> Temperatur { get; set; }
        public Nullable<double> SuspStoffInkludertFilter { get; set; }
        public Nullable<double> GlodeRestInkludertFilter { get; set; }
    }
}
