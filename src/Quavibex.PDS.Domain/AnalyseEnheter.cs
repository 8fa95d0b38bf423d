/*
 * Supplies fixed string keys for analysis quantities, each as a static read-only property whose
 * getter returns a literal, grouped by the regions below. Most properties return their own name,
 * but several return a different spelling, so code that matches on these keys has to compare the
 * returned value, not the property name. Keys that look alike but differ by an underscore or by
 * case are separate values under ordinal comparison.
 */
namespace Quavibex.PDS.Domain
{
    /// <summary>
    /// Declared as a non-static class with only static members, so an instance carries nothing
    /// usable and every key is read through the type name.
    /// </summary>
    public class AnalyseEnheter
    {
        public static string TiO2 { get { return "TiO2"; } }
        public static string Fe { get { return "Fe"; } }
        public static string Cr2O3 { get { return "Cr2O3"; } }
        public static string P2O5 { get { return "P2O5"; } }
        public static string SiO2 { get { return "SiO2"; } }
        public static string MgO { get { return "MgO"; } }
        public static string CaO { get { return "CaO"; } }
        public static string Al2O3 { get { return "Al2O3"; } }
        public static string S { get { return "S"; } }
        public static string V2O3 { get { return "V2O3"; } }
        public static string V2O5 { get { return "V2O5"; } }
        public static string MnO { get { return "MnO"; } }
        public static string Nb { get { return "Nb"; } }
        public static string Zn { get { return "Zn"; } }
        public static string Na2O { get { return "Na2O"; } }
        public static string Fett { get { return "Fett"; } }
        public static string H2O { get { return "H2O"; } }
        public static string Cu { get { return "Cu"; } }
        public static string Co { get { return "Co"; } }
        public static string Ni { get { return "Ni"; } }
        public static string Pb { get { return "Pb"; } }
        public static string Sulf { get { return "Sulf"; } }
        /// <summary>
        /// SATMAVL and SATM_AVL are distinct keys that never compare equal, so each must be matched
        /// separately; the same holds for SpVekt and Sp_V, MAGNPULV and MAGNUPULV, and TiO2_HCl and
        /// HCl_TiO2.
        /// </summary>
        public static string SATMAVL { get { return "SATMAVL"; } }
        public static string SATM_AVL { get { return "SATM_AVL"; } }
        public static string MagnetiskSatm { get { return "MagnetiskSatm"; } }
        public static string SpVekt { get { return "SpVekt"; } }
        public static string Sp_V { get { return "Sp_V"; } }        
        public static string MAGNPULV { get { return "MAGNPULV"; } }
        public static string MAGNUPULV { get { return "MAGNUPULV"; } }
        /// <summary>
        /// Returns upper-case "MAGN", not the property name Magn, so an ordinal comparison with
        /// "Magn" fails.
        /// </summary>
        public static string Magn { get { return "MAGN"; } }
        public static string GR_L { get { return "GR_L"; } }
        public static string TiO2_HCl { get { return "TiO2_HCl"; } }
        public static string HCl_TiO2 { get { return "HCl_TiO2"; } }
        public static string TiO2_total { get { return "TiO2_total"; } }
        public static string Ilmenittelementer { get { return "Ilmenittelementer"; } }
        public static string Bergartslementer { get { return "Bergartslementer"; } }
        public static string FeMg { get { return "FeMg"; } }
        public static string CUM_9423 { get { return "CUM_9423"; } }
        public static string CUM_4699 { get { return "CUM_4699"; } }
        public static string CUM_0212 { get { return "CUM_0212"; } }
        public static string CUM_0150 { get { return "CUM_0150"; } }
        public static string CUM_0106 { get { return "CUM_0106"; } }
        public static string CUM_0075 { get { return "CUM_0075"; } }
        public static string CUM_0063 { get { return "CUM_0063"; } }
        public static string CUM_0045 { get { return "CUM_0045"; } }
        public static string CUM_0038 { get { return "CUM_0038"; } }
        /// <summary>
        /// These three return "D_10", "D_50" and "D_90" with an underscore, while D10, D50 and D90
        /// below return the same numbers without one.
        /// </summary>
        public static string D10_Prod { get { return "D_10"; } }
        public static string D50_Prod { get { return "D_50"; } }
        public static string D90_Prod { get { return "D_90"; } }

        public static string D10 { get { return "D10"; } }
        public static string D50 { get { return "D50"; } }
        public static string D90 { get { return "D90"; } }

        /// <summary>
        /// Contains the non-ASCII micro sign, so the key matches only text stored in an encoding
        /// that keeps that character.
        /// </summary>
        public static string Cum45µm { get { return "Cum45µm"; } }
        public static string FeTiO3 { get { return "FeTiO3"; } }

        #region sikt

        /// <summary>
        /// Return values are not the property names: each number is zero-padded to three digits and
        /// framed as "__" plus digits plus "MM", e.g. SkipningCum75 gives "__075MM".
        /// </summary>
        public static string SkipningCum212 { get { return "__212MM"; } }
        public static string SkipningCum106 { get { return "__106MM"; } }
        public static string SkipningCum75 { get { return "__075MM"; } }
        public static string SkipningCum45 { get { return "__045MM"; } }

        #endregion

        #region vannanalyser

        public static string Ca_mgl { get { return "Ca_mgl"; } }
        public static string Ni_mgl { get { return "Ni_mgl"; } }
        /// <summary>
        /// Returns "Ni_Filt", which equals the VannAnalyse property name Ni_Filt rather than this
        /// property's name; Ca_mgl and Ni_mgl return strings that differ only in case from
        /// VannAnalyse's CA_MGL and NI_MGL.
        /// </summary>
        public static string Ni_filt_mgl { get { return "Ni_Filt"; } }
        public static string Ph { get { return "Ph"; } }
        public static string Susp_stoff { get { return "Susp_stoff"; } }
        public static string Gl_rest_mg { get { return "Gl_rest_mg"; } }
        public static string Cond_uscm { get { return "Cond_uscm"; } }
        public static string Timer { get { return "Timer"; } }

        #endregion

        #region roentgen

        /// <summary>
        /// Every property in this region returns the exact name of an XrdAnalyse property rather
        /// than a form of its own name, e.g. Ilmenitt gives "Ilmenite" and Plagioklas gives
        /// "Andesine_An50_C1structure"; renaming either side alone breaks that correspondence.
        /// </summary>
        public static string Ilmenitt { get { return "Ilmenite"; } }
        public static string Hematitt { get { return "Hematite"; } }
        public static string Rutil { get { return "Rutile"; } }
        public static string Ortopyroksen { get { return "Hypersthene"; } }
        public static string Klinopyroksen { get { return "Augite_Px"; } }
        public static string Plagioklas { get { return "Andesine_An50_C1structure"; } }
        public static string Olivin { get { return "Forsterite_iron"; } }
        public static string Magnetitt { get { return "Magnetite"; } }
        public static string Biotitt { get { return "Biotite_1M_Mica"; } }
        public static string Phlogopitt { get { return "Phlogopite_1M_Mica"; } }
        public static string Pyritt { get { return "Pyrite"; } }
        public static string Kalsitt { get { return "Calcite"; } }
        public static string Kalkopyritt { get { return "Chalcopyrite"; } }
        public static string Pyrrotitt { get { return "Pyrrhotite_3T"; } }
        /// <summary>
        /// Lower-case "apatite" matches the lower-case XrdAnalyse.apatite property; capitalising
        /// only one of them breaks that match.
        /// </summary>
        public static string Apatitt { get { return "apatite"; } }
        public static string Spinell { get { return "Spinel"; } }
        public static string Kvarts { get { return "Quartz"; } }
        public static string Antigoritt { get { return "Antigorite"; } }

        #region grupper
        /// <summary>
        /// These group keys return their own names and, unlike the phase keys above, have no
        /// matching XrdAnalyse property.
        /// </summary>
        public static string SulfidGruppe { get { return "SulfidGruppe"; } }
        public static string TungeSilikaterGruppe { get { return "TungeSilikaterGruppe"; } }
        public static string IlmenittGruppe { get { return "IlmenittGruppe"; } }
        public static string AndreGruppe { get { return "AndreGruppe"; } }
        #endregion

        #endregion
    }
}
