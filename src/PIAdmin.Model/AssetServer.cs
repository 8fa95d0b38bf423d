/*
 * Holds one PI asset server's WebId and name with its databases; the constructor starts Databases
 * as an empty collection, so it is not null unless a caller reassigns it.
 */
using System.Collections.ObjectModel;

namespace PIAdmin.Model
{
    /// <summary>
    /// PI asset server
    /// </summary>
    public class AssetServer
    {
        public AssetServer()
        {
            Databases = new ObservableCollection<AssetDatabase>();
        }

        public string WebId { get; set; }
        public string Name { get; set; }
        public ObservableCollection<AssetDatabase> Databases { get; set; }
    }
}
