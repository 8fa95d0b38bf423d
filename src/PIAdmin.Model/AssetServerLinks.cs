namespace PIAdmin.Model
{
    /// <summary>
    /// PI asset server links
    /// </summary>
	public class AssetServerLinks
	{
        /// <summary>
        /// Each link stays null until assigned, since none has a default.
        /// </summary>
        public string Self { get; set; }
		public string Databases { get; set; }
        public string UnitClasses { get; set; }
        public string Security { get; set; }
    }
}
