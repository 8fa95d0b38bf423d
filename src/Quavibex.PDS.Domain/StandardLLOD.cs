/*
 * Provides a fixed table that pairs a StandardLLODName with one Double value, built fresh by a
 * static factory; each instance is a plain name and value holder.
 */
using System;
using System.Collections.Generic;

namespace Quavibex.PDS.Domain
{
    public class StandardLLOD
    {
        public StandardLLODName Name { get; set; }
        public Double Value { get; set; }

        #region suppliers
        /// <summary>
        /// Each call allocates a new list of 20 entries in alphabetical order of name, with no name
        /// repeated, so a caller may modify its copy without affecting later calls. Values range
        /// from 0.002 for Mg and Na to 3.5 for Si, and a lookup for a name not listed finds nothing
        /// and must handle that.
        /// </summary>
        public static IList<StandardLLOD> GetStandardLLODS()
        {
            return new List<StandardLLOD>()
            {
                new StandardLLOD(){Name = StandardLLODName.Al, Value = 0.4},
                new StandardLLOD(){Name = StandardLLODName.Ca, Value = 0.01},
                new StandardLLOD(){Name = StandardLLODName.Cd, Value = 0.02},
                new StandardLLOD(){Name = StandardLLODName.Cl, Value = 0.1},
                new StandardLLOD(){Name = StandardLLODName.Co, Value = 0.05},
                new StandardLLOD(){Name = StandardLLODName.Cr, Value = 0.03},
                new StandardLLOD(){Name = StandardLLODName.Cu, Value = 0.04},
                new StandardLLOD(){Name = StandardLLODName.F, Value = 0.1},
                new StandardLLOD(){Name = StandardLLODName.Fe, Value = 0.03},
                new StandardLLOD(){Name = StandardLLODName.Hg, Value = 0.005},
                new StandardLLOD(){Name = StandardLLODName.K, Value = 0.03},
                new StandardLLOD(){Name = StandardLLODName.Mg, Value = 0.002},
                new StandardLLOD(){Name = StandardLLODName.Mn, Value = 0.03},
                new StandardLLOD(){Name = StandardLLODName.Na, Value = 0.002},
                new StandardLLOD(){Name = StandardLLODName.Ni, Value = 0.1},
                new StandardLLOD(){Name = StandardLLODName.P, Value = 0.1},
                new StandardLLOD(){Name = StandardLLODName.Pb, Value = 0.1},
                new StandardLLOD(){Name = StandardLLODName.Si, Value = 3.5},
                new StandardLLOD(){Name = StandardLLODName.Ti, Value = 1.2},
                new StandardLLOD(){Name = StandardLLODName.Zn, Value = 0.03}
            };
        }
        #endregion
    }
}
