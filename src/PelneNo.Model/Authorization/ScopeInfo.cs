/*
 * Holds a scope's id, enabled flag, names and whether it is shown in the discovery document.
 */
namespace PelneNo.Model.Authorization
{
	public class ScopeInfo
	{
		public int Id { get; set; }
		public bool Enabled { get; set; }
		public string Name { get; set; }
		public string DisplayName { get; set; }
		public bool ShowInDiscoveryDocument { get; set; }
	}
}
