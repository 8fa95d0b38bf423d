using System.Collections.Generic;

namespace PIAdmin.Model
{
    /// <summary>
    /// List of all PI Assest servers
    /// </summary>
    public class AssetServerList
    {
        /// <summary>
        /// Items starts null because no list is created, so check before enumerating.
        /// </summary>
        public IList<AssetServer> Items { get; set; }
    }

}
