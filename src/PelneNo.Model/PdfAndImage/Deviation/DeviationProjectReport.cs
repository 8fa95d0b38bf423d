/*
 * Bundles a project, customer, time period, deviation reports and per-type counts with a language
 * code for a project-level deviation report. LogoUrl is the only value the constructor does not
 * set, so it must be assigned afterwards when needed.
 */
using System.Collections.Generic;
using PelneNo.Model.Deviations;

namespace PelneNo.Model.PdfAndImage.Deviation
{
    public class DeviationProjectReport {

        public DeviationProjectReport(Project project, Company customer, TimePeriod timePeriod, List<DeviationReport> deviations, List<DeviationTypeResult> result, string languageCode)
        {
            Project = project;
            Customer = customer;
            TimePeriod = timePeriod;
            Deviations = deviations;
            Result = result;
            LanguageCode = languageCode;
        }

        public List<DeviationReport> Deviations { get; set;}
        public Project Project { get; set; }
        public Company Customer { get; set; }
        public TimePeriod TimePeriod { get; set; }
        public List<DeviationTypeResult> Result { get; set; }
        public string LanguageCode { get; }
        public string LogoUrl { get; set; }
    }
}
