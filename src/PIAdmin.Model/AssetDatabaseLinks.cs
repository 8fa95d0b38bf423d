namespace PIAdmin.Model
{
    /// <summary>
    /// PI Database server links
    /// </summary>
	public class AssetDatabaseLinks
	{
		/// <summary>
		/// Both links stay null until assigned, since no default is given.
		/// </summary>
		public string Self { get; set; }
        public string Elements { get; set; }
	}

}
