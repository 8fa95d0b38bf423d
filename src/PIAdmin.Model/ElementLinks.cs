namespace PIAdmin.Model
{
    /// <summary>
    /// PI Element web link
    /// </summary>
    public class ElementLinks
    {
        /// <summary>
        /// Each link stays null until assigned, since none has a default.
        /// </summary>
        public string Self { get; set; }
        public string Attributes { get; set; }
        public string Template { get; set; }
        public string Elements { get; set; }
    }
}
