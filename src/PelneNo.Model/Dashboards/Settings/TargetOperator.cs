/*
 * Pairs an operator's database code with its HTML form.
 */
namespace PelneNo.Model.Dashboards.Settings
{
    public class TargetOperator
    {
        public string DbCode { get; set; }
        public string Html { get; set; }
    }
}
