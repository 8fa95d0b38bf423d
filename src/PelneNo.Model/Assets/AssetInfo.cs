/*
 * Pairs a nullable asset id with a name. The parameterless constructor leaves both null.
 */
using Newtonsoft.Json;

namespace PelneNo.Model.Assets
{
    public class AssetInfo
    {
        public AssetInfo(int? id, string name)
        {
            Id = id;
            Name = name;
        }

        public AssetInfo()
        {
        }

        public int? Id { get; set; }
        public string Name { get; set; }
    }
}
