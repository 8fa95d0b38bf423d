/*
 * Ten nullable chemical and physical values, such as TiO2Tot, H2O and Gl_tap, with an int Id.
 */
using System.ComponentModel.DataAnnotations;

namespace Quavibex.PDS.Domain
{
    public class OppdragKjemisk : BaseEntityWithRegularId
    {

        /// <summary>
        /// Spelled differently from Satmavl, TiO2_HCl and TiO2_total on KvalitetStandardAnalyse.
        /// </summary>
        public double? Satm_Avl { get; set; }

        public double? TiO2HCl { get; set; }

        public double? TiO2Tot { get; set; }

        public double? SpVekt { get; set; }

        public double? PulvMagn { get; set; }

        public double? UPulvMagn { get; set; }

        public double? Fett { get; set; }

        public double? H2O { get; set; }

        public double? Gl_tap { get; set; }

        public double? Fast { get; set; }
    }
}
