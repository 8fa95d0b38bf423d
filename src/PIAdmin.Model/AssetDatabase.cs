using System.Collections.ObjectModel;

namespace PIAdmin.Model
{
    /// <summary>
    /// PI asset database on an asset server
    /// </summary>
    public class AssetDatabase
    {
        public AssetDatabase()
        {
            // Starts empty, so callers can add elements without a null check.
            Elements = new ObservableCollection<PiElement>();
        }

        public string WebId { get; set; }
        public string Name { get; set; }
        public ObservableCollection<PiElement> Elements { get; set; }
    }
}
