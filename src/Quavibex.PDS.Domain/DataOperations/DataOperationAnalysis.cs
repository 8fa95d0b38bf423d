/*
 * Adds analysis identity fields to DataOperationBase and two ways to fill them from a
 * BaseAnalysis: AssignValues also stamps the update date, while WithAnalysis returns the instance
 * for chaining.
 */
namespace Quavibex.PDS.Domain.DataOperations
{
    using System;

    public class DataOperationAnalysis : DataOperationBase
    {           
        #region Public Properties

        public string PrCode { get; set; }

        public string PrType { get; set; }
        
        public int? PrNumber { get; set; } 

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Overwrites DateUpdated even when it is given null; analysis must not be null, since its
        /// properties are read without a check.
        /// </summary>
        public void AssignValues(BaseAnalysis analysis, DateTime? dateUpdated)
        {
            this.PrCode = analysis.PrKode;
            this.PrType = analysis.PrType;
            this.Id = analysis.Id;
            this.DateUpdated = dateUpdated;
        }

        /// <summary>
        /// Leaves DateUpdated untouched; neither this nor AssignValues sets PrNumber, which stays
        /// as callers left it.
        /// </summary>
        public DataOperationAnalysis WithAnalysis(BaseAnalysis analysis)
        {
            this.PrCode = analysis.PrKode;
            this.PrType = analysis.PrType;
            this.Id = analysis.Id;
            return this;
        }
        #endregion
    }
}
