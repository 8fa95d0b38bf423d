/*
 * Holds one row of nullable numbers for a Dato and an integer Type, each number paired with a _Mid
 * counterpart, on top of the id supplied by BaseEntityWithRegularId. Columns fall into four
 * prefixed groups, Xrf_, Kjem_, Vann_ and Sikt_, and each pair is independent: a value may be set
 * while its _Mid is null, or the reverse. Nothing here computes or checks one member from another.
 */
using System;

namespace Quavibex.PDS.Domain
{
    public class StandardAvvik : BaseEntityWithRegularId
    {
        /// <summary>
        /// Type is a plain Int32 with no range or enumeration given here, so any integer is
        /// accepted.
        /// </summary>
        public Int32 Type { get; set; }
        public DateTime Dato { get; set; }

        /// <summary>
        /// The Xrf_ names cover a subset of the XrfAnalyse columns, written in mixed case where
        /// XrfAnalyse uses upper case, e.g. Xrf_TiO2 against TIO2; XrfAnalyse's BA, CE, CL, LA, TH
        /// and Y have no pair here.
        /// </summary>
        public Double? Xrf_TiO2 { get; set; }
        public Double? Xrf_TiO2_Mid { get; set; }

        public Double? Xrf_P2O5 { get; set; }
        public Double? Xrf_P2O5_Mid { get; set; }

        public Double? Xrf_S { get; set; }
        public Double? Xrf_S_Mid { get; set; }

        public Double? Xrf_Cr2O3 { get; set; }
        public Double? Xrf_Cr2O3_Mid { get; set; }

        public Double? Xrf_Fe { get; set; }
        public Double? Xrf_Fe_Mid { get; set; }

        public Double? Xrf_SiO2 { get; set; }
        public Double? Xrf_SiO2_Mid { get; set; }

        public Double? Xrf_MgO { get; set; }
        public Double? Xrf_MgO_Mid { get; set; }

        /// <summary>
        /// Only V2O3 has a pair here, although AnalyseEnheter also defines a V2O5 key.
        /// </summary>
        public Double? Xrf_V2O3 { get; set; }
        public Double? Xrf_V2O3_Mid { get; set; }

        public Double? Xrf_CaO { get; set; }
        public Double? Xrf_CaO_Mid { get; set; }

        public Double? Xrf_Al2O3 { get; set; }
        public Double? Xrf_Al2O3_Mid { get; set; }

        public Double? Xrf_MnO { get; set; }
        public Double? Xrf_MnO_Mid { get; set; }

        public Double? Xrf_K2O { get; set; }
        public Double? Xrf_K2O_Mid { get; set; }

        public Double? Xrf_Na2O { get; set; }
        public Double? Xrf_Na2O_Mid { get; set; }

        public Double? Xrf_Zn { get; set; }
        public Double? Xrf_Zn_Mid { get; set; }

        public Double? Xrf_Ni { get; set; }
        public Double? Xrf_Ni_Mid { get; set; }

        public Double? Xrf_Cu { get; set; }
        public Double? Xrf_Cu_Mid { get; set; }

        public Double? Xrf_Co { get; set; }
        public Double? Xrf_Co_Mid { get; set; }

        public Double? Xrf_Sr { get; set; }
        public Double? Xrf_Sr_Mid { get; set; }

        public Double? Xrf_Zr { get; set; }
        public Double? Xrf_Zr_Mid { get; set; }

        public Double? Xrf_Nb { get; set; }
        public Double? Xrf_Nb_Mid { get; set; }

        public Double? Xrf_Pb { get; set; }
        public Double? Xrf_Pb_Mid { get; set; }

        /// <summary>
        /// The Kjem_ names follow neither the casing nor the spelling of the AnalyseEnheter keys,
        /// e.g. Kjem_Sp_vekt against the keys SpVekt and Sp_V, so a mapping between them cannot be
        /// derived from the names alone.
        /// </summary>
        public Double? Kjem_TiO2_HCl { get; set; }
        public Double? Kjem_TiO2_HCl_Mid { get; set; }

        public Double? Kjem_TiO2_TOT { get; set; }
        public Double? Kjem_TiO2_TOT_Mid { get; set; }

        public Double? Kjem_Fett_C { get; set; }
        public Double? Kjem_Fett_C_Mid { get; set; }

        public Double? Kjem_Sp_vekt { get; set; }
        public Double? Kjem_Sp_vekt_Mid { get; set; }

        public Double? Kjem_Fe { get; set; }
        public Double? Kjem_Fe_Mid { get; set; }

        public Double? Kjem_H2O { get; set; }
        public Double? Kjem_H2O_Mid { get; set; }

        public Double? Kjem_Pulv_magn { get; set; }
        public Double? Kjem_Pulv_magn_Mid { get; set; }

        public Double? Kjem_Upulv_magn { get; set; }
        public Double? Kjem_Upulv_magn_Mid { get; set; }

        public Double? Kjem_los_salt { get; set; }
        public Double? Kjem_los_salt_Mid { get; set; }

        public Double? Kjem_Satm_avl { get; set; }
        public Double? Kjem_Satm_avl_Mid { get; set; }

        public Double? Kjem_Gl_tap { get; set; }
        public Double? Kjem_Gl_tap_Mid { get; set; }

        public Double? Kjem_Fast { get; set; }
        public Double? Kjem_Fast_Mid { get; set; }

        /// <summary>
        /// The Vann_ columns line up with VannAnalyse properties in different case, e.g.
        /// Vann_Ca_mgl with CA_MGL, Vann_pH with PH and Vann_Gl_rest with GL_REST_MG; VannAnalyse's
        /// _GR columns have no pair here.
        /// </summary>
        public Double? Vann_Ca_mgl { get; set; }
        public Double? Vann_Ca_mgl_Mid { get; set; }

        public Double? Vann_Mg_mgl { get; set; }
        public Double? Vann_Mg_mgl_Mid { get; set; }

        public Double? Vann_Cu_mgl { get; set; }
        public Double? Vann_Cu_mgl_Mid { get; set; }

        public Double? Vann_Cr_mgl { get; set; }
        public Double? Vann_Cr_mgl_Mid { get; set; }

        public Double? Vann_Ni_mgl { get; set; }
        public Double? Vann_Ni_mgl_Mid { get; set; }

        public Double? Vann_Co_mgl { get; set; }
        public Double? Vann_Co_mgl_Mid { get; set; }

        public Double? Vann_pH { get; set; }
        public Double? Vann_pH_Mid { get; set; }

        public Double? Vann_Cond_uscm { get; set; }
        public Double? Vann_Cond_uscm_Mid { get; set; }

        public Double? Vann_Susp_stoff { get; set; }
        public Double? Vann_Susp_stoff_Mid { get; set; }

        public Double? Vann_Gl_rest { get; set; }
        public Double? Vann_Gl_rest_Mid { get; set; }

        /// <summary>
        /// The Sikt_ numbers run from 9423 down to 38 in declaration order; AnalyseEnheter has CUM_
        /// keys only for 9423, 4699, 212, 150, 106, 75, 63, 45 and 38, so 1180, 850, 600, 417, 300
        /// and 53 have no such key.
        /// </summary>
        public Double? Sikt_9423 { get; set; }
        public Double? Sikt_9423_Mid { get; set; }

        public Double? Sikt_4699 { get; set; }
        public Double? Sikt_4699_Mid { get; set; }

        public Double? Sikt_1180 { get; set; }
        public Double? Sikt_1180_Mid { get; set; }

        public Double? Sikt_850 { get; set; }
        public Double? Sikt_850_Mid { get; set; }

        public Double? Sikt_600 { get; set; }
        public Double? Sikt_600_Mid { get; set; }

        public Double? Sikt_417 { get; set; }
        public Double? Sikt_417_Mid { get; set; }

        public Double? Sikt_300 { get; set; }
        public Double? Sikt_300_Mid { get; set; }

        public Double? Sikt_212 { get; set; }
        public Double? Sikt_212_Mid { get; set; }

        public Double? Sikt_150 { get; set; }
        public Double? Sikt_150_Mid { get; set; }

        public Double? Sikt_106 { get; set; }
        public Double? Sikt_106_Mid { get; set; }

        public Double? Sikt_75 { get; set; }
        public Double? Sikt_75_Mid { get; set; }

        public Double? Sikt_63 { get; set; }
        public Double? Sikt_63_Mid { get; set; }

        public Double? Sikt_53 { get; set; }
        public Double? Sikt_53_Mid { get; set; }

        public Double? Sikt_45 { get; set; }
        public Double? Sikt_45_Mid { get; set; }

        public Double? Sikt_38 { get; set; }
        public Double? Sikt_38_Mid { get; set; }
    }
}
