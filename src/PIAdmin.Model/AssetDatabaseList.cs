using System.Collections.Generic;

namespace PIAdmin.Model
{
    /// <summary>
    /// list of all PI assest database servers
    /// </summary>
	public class AssetDatabaseList
    {
        /// <summary>
        /// Items starts null because no list is created, so check before enumerating.
        /// </summary>
        public IList<AssetDatabase> Items { get; set; }
	}

}
