/*
 * Holds one row of nullable mineral values, tied to a sample through ProveId; null marks a mineral
 * with no reading.
 */
namespace Quavibex.PDS.Domain
{
    /// <summary>
    /// ProveId is a non-nullable int, so a row built without setting it carries 0 rather than null.
    /// </summary>
    public class OppdragXrd : BaseEntityWithRegularId
    {
        // FK
        public int ProveId { get; set; }

        public double? Augite_Px { get; set; }

        public double? Hypersthene { get; set; }

        public double? Forsterite_iron { get; set; }

        public double? Biotite_1M_Mica { get; set; }        

        public double? Magnetite { get; set; }
        
        public double? Andesine_An50_C1structure { get; set; }        

        public double? Calcite { get; set; }
        
        public double? Hematite { get; set; }

        public double? Quartz { get; set; }

        public double? Rutile { get; set; }                

        public double? Ilmenite { get; set; }

        public double? Pyrite { get; set; }
        
        public double? Phlogopite_1M_Mica { get; set; }
        
        /// <summary>
        /// The property name is lowercase apatite, so any code that matches by name must use this
        /// exact casing.
        /// </summary>
        public double? apatite { get; set; }
        
        public double? Spinel { get; set; }
        
        public double? Antigorite { get; set; }
    }
}
