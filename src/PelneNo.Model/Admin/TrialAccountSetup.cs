/*
 * Describes a trial account to set up: an asset name, a list of modules and a list of trial users.
 */
using System.Collections.Generic;

namespace PelneNo.Model.Admin
{
    public class TrialAccountSetup
    {
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them directly.
        /// </summary>
        public TrialAccountSetup()
        {
            TrialUsers = new List<TrialUser>();
            Modules = new List<Module>();
        }

        public List<Module> Modules { get; set; }

        public List<TrialUser> TrialUsers { get; set; }

        public string AssetName { get; set; }
    }
}
