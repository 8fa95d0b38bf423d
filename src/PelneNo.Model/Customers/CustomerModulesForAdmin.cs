/*
 * Holds two lists of modules for an admin view: one named DefaultAllowed and one named
 * OtherModules.
 */
using System.Collections.Generic;

using PelneNo.Model.SystemEvents;

namespace PelneNo.Model.Customers
{
    public class CustomerModulesForAdmin 
    {
        public IList<Module> DefaultAllowed { get; set; }
        public IList<Module> OtherModules { get; set; }
      
    }
}
