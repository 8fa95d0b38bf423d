/*
 * An A3 block that adds the A3 project's cost and date figures to the base step content, along
 * with the language code.
 */
using PelneNo.Model.A3;
using System;

namespace PelneNo.Model.PdfAndImage.A3s
{
    public class CostStep : A3StepContent
    {
        public CostStep(PelneNo.Model.A3.A3 a3, A3StepWidget layout, A3Step step, Position position, string languageCode) : base(layout, step, position)
        {
            // Each figure uses a null-conditional read, so an A3 without a project leaves all six
            // values null instead of throwing.
            this.EstimatedSavings = a3.A3Project?.EstimatedSavings;
            this.EstimatedTotalCost = a3.A3Project?.EstimatedTotalCost;

            this.ActualSavings = a3.A3Project?.ActualSavings;
            this.ActualTotalCost = a3.A3Project?.ActualTotalCost;

            this.EndDate = a3.A3Project?.EndDate;
            this.EstimatedEndDate = a3.A3Project?.EstimatedEndDate;
            LanguageCode = languageCode;
        }

        public double? EstimatedSavings { get; set; }
        public double? ActualSavings { get; set; }

        public double? EstimatedTotalCost { get; set; }
        public double? ActualTotalCost { get; set; }

        public DateTime? EndDate { get; set; }
        public DateTime? EstimatedEndDate { get; set; }
        public string LanguageCode { get; }
    }
}
