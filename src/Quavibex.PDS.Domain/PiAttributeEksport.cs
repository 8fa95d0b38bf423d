/*
 * Entity storing one exported attribute description as strings: WebId, name, description, path,
 * type, default unit name and data reference plugin.
 */
namespace Quavibex.PDS.Domain
{
	public class PiAttributeEksport : BaseEntityWithRegularId
	{
		public string WebId { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string Path { get; set; }
		public string Type { get; set; }
		public string DefaultUnitsName { get; set; }
		public string DataReferencePlugin { get; set; }
	}
}
