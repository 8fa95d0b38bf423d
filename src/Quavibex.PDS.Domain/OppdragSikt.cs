/*
 * Holds one row of nullable double values named by CUM_ and a number, plus D_10, D_50, D_90 and
 * Rundhet, so an absent reading stays null rather than zero. The class only stores values: it does
 * not check that the CUM_ values fall in any order and does not derive the D_ values from them.
 * Distinct property names can share the same number in different spellings, so each one must be
 * read and written on its own.
 */
namespace Quavibex.PDS.Domain
{
    /// <summary>
    /// Derives from BaseEntityWithRegularId and declares no ProveId, unlike OppdragXrd and
    /// OppdragXrf.
    /// </summary>
    public class OppdragSikt : BaseEntityWithRegularId
    {
        /// <summary>
        /// The names use two spellings: a U suffix with an underscore decimal, such as CUM_9_423U,
        /// and an UM suffix, such as CUM_850UM.
        /// </summary>
        public double? CUM_9_423U { get; set; }

        public double? CUM_6_700U { get; set; }

        public double? CUM_4_699U { get; set; }

        public double? CUM_3_350U { get; set; }

        public double? CUM_2_360U { get; set; }

        public double? CUM_1_700U { get; set; }

        public double? CUM_1180UM { get; set; }

        public double? CUM_850UM { get; set; }

        public double? CUM_710UM { get; set; }

        public double? CUM_600UM { get; set; }

        public double? CUM_500UM { get; set; }

        public double? CUM_417UM { get; set; }

        public double? CUM_355UM { get; set; }

        public double? CUM_300UM { get; set; }

        public double? CUM_250UM { get; set; }

        public double? CUM_212UM { get; set; }

        public double? CUM_180UM { get; set; }

        public double? CUM_150UM { get; set; }

        public double? CUM_125UM { get; set; }

        public double? CUM_106UM { get; set; }

        public double? CUM_90UM { get; set; }

        public double? CUM_75UM { get; set; }

        public double? CUM_63UM { get; set; }

        public double? CUM_53UM { get; set; }

        public double? CUM_45UM { get; set; }

        public double? CUM_38UM { get; set; }

        public double? CUM_32UM { get; set; }

        public double? CUM_20UM { get; set; }

        public double? CUM_60_0UM { get; set; }

        public double? CUM_53_0UM { get; set; }

        public double? CUM_50_0UM { get; set; }

        public double? CUM_45_0UM { get; set; }

        public double? CUM_40_0UM { get; set; }

        public double? CUM_30_0UM { get; set; }

        public double? CUM_25_0UM { get; set; }

        public double? CUM_20_0UM { get; set; }

        public double? CUM_16_0UM { get; set; }

        public double? CUM_15_0UM { get; set; }

        public double? CUM_10_0UM { get; set; }

        public double? CUM_8_00UM { get; set; }

        public double? CUM_6_00UM { get; set; }

        public double? CUM_5_00UM { get; set; }

        public double? CUM_4_00UM { get; set; }

        public double? CUM_3_00UM { get; set; }

        public double? CUM_2_00UM { get; set; }

        public double? CUM_1_50UM { get; set; }

        /// <summary>
        /// Declaration order is not sorted by the number in the name: CUM_35_0UM sits after
        /// CUM_1_50UM and before CUM_1_00UM.
        /// </summary>
        public double? CUM_35_0UM { get; set; }

        public double? CUM_1_00UM { get; set; }

        public double? CUM_0_80UM { get; set; }

        public double? CUM_0_50UM { get; set; }

        /// <summary>
        /// CUM_20UM and CUM_20_0UM are distinct properties, as are CUM_16UM and CUM_16_0UM,
        /// CUM_15UM and CUM_15_0UM, and CUM_10UM and CUM_10_0UM; setting one leaves its partner
        /// unchanged.
        /// </summary>
        public double? CUM_16UM { get; set; }

        public double? CUM_15UM { get; set; }

        public double? CUM_10UM { get; set; }

        public double? CUM_8UM { get; set; }

        public double? CUM_6UM { get; set; }

        public double? CUM_4UM { get; set; }

        public double? CUM_3UM { get; set; }

        public double? CUM_2UM { get; set; }

        public double? CUM_1UM { get; set; }

        public double? CUM_0_90UM { get; set; }

        public double? CUM_0_70UM { get; set; }

        public double? CUM_0_60UM { get; set; }

        public double? CUM_0_40UM { get; set; }

        public double? CUM_0_30UM { get; set; }

        public double? CUM_0_20UM { get; set; }

        public double? CUM_0_10UM { get; set; }

        /// <summary>
        /// D_10, D_50 and D_90 are stored as given; nothing here computes them from the CUM_
        /// properties.
        /// </summary>
        public double? D_10 { get; set; }

        public double? D_50 { get; set; }

        public double? D_90 { get; set; }

        public double? Rundhet { get; set; }
    }

}
