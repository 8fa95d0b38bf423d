/*
 * Lookup helpers over a sequence of Styremaal entries: each picks the first entry whose PrKode
 * equals the code, optionally also matching Enhet, and returns its Verdi, Min or Max. They return
 * null when nothing matches.
 */
namespace Quavibex.PDS.Domain.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class StyremaalExtensions
    {
        #region Public Methods and Operators

        public static double? ValueForPrCode(
            this IEnumerable<Styremaal> values, 
            string code)
        {
            // The code comparison is ordinal and case-sensitive; with duplicate codes the first
            // entry in sequence order wins, and a null sequence makes FirstOrDefault throw.
            Styremaal value = values.FirstOrDefault(v => v.PrKode == code);
            return value != null ? value.Verdi : null;
        }
        public static double? ValueForPrCode(
            this IEnumerable<Styremaal> values,
            string code,
            string unit)
        {
            // The unit match ignores case under the current culture, so "Tonn" matches "tonn"; two
            // null units count as equal.
            Styremaal value = values.FirstOrDefault(v => v.PrKode == code && 
                string.Equals(v.Enhet, unit, StringComparison.CurrentCultureIgnoreCase));
            return value != null ? value.Verdi : null;
        }
        public static double? MinValueForPrCode(
            this IEnumerable<Styremaal> values,
            string code,
            string unit)
        {
            // Uses the same predicate as the unit-aware ValueForPrCode, so for one sequence the
            // Verdi, Min and Max helpers read from the same entry.
            Styremaal value = values.FirstOrDefault(v => v.PrKode == code &&
                string.Equals(v.Enhet, unit, StringComparison.CurrentCultureIgnoreCase));
            return value != null ? value.Min : null;
        }
        public static double? MaxValueForPrCode(
            this IEnumerable<Styremaal> values,
            string code,
            string unit)
        {
            Styremaal value = values.FirstOrDefault(v => v.PrKode == code &&
                string.Equals(v.Enhet, unit, StringComparison.CurrentCultureIgnoreCase));
            return value != null ? value.Max : null;
        }

        #endregion
    }
}
